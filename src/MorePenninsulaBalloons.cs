/*
 * Creates two balloon instances at fixed world positions when a Player-tagged collider enters this
 * trigger, and destroys both when it exits, so they are present only during the visit.
 */
using UnityEngine;

public class MorePenninsulaBalloons : MonoBehaviour {

	public GameObject balloon;
	GameObject instantiatedObj0;
	GameObject instantiatedObj1;

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){
			instantiatedObj0 = Instantiate (balloon, new Vector3 (-58.93f, 15.77f, 152.88f), Quaternion.identity);
			instantiatedObj1 = Instantiate (balloon, new Vector3 (-59.3f, 16.55f, 151.34f), Quaternion.identity);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.transform.tag == "Player"){
			Destroy (instantiatedObj0);
			Destroy (instantiatedObj1);
		}
	}
}

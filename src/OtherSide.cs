/*
 * Populates an area while the player is in it. When a Player-tagged collider enters this trigger,
 * it spawns one weetle0, five mongoose0 and one volcanio0 instance at fixed world positions, and
 * on exit it destroys all seven. The seven fields carry those instances from the enter callback to
 * the exit callback.
 */
using UnityEngine;

public class OtherSide : MonoBehaviour {
	
	public GameObject weetle0;
	public GameObject mongoose0;
	public GameObject volcanio0;
	GameObject instantiatedObj0;
	GameObject instantiatedObj1;
	GameObject instantiatedObj2;
	GameObject instantiatedObj3;
	GameObject instantiatedObj4;
	GameObject instantiatedObj5;
	GameObject instantiatedObj6;

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){
			// Each prefab field is reused for every copy of its kind; only the positions differ.
			instantiatedObj0 = Instantiate (weetle0, new Vector3 (4.73f, 3.95f, 46.98f), Quaternion.identity);
			instantiatedObj1 = Instantiate (mongoose0, new Vector3 (3.3f, 2.57f, 41.96f), Quaternion.identity);
			instantiatedObj2 = Instantiate (mongoose0, new Vector3 (5.13f, 2.57f, 49.8f), Quaternion.identity);
			instantiatedObj3 = Instantiate (mongoose0, new Vector3 (-2.19f, 7.1f, 43.61f), Quaternion.identity);
			instantiatedObj4 = Instantiate (mongoose0, new Vector3 (2.65f, 5.78f, 41.17f), Quaternion.identity);
			instantiatedObj5 = Instantiate (mongoose0, new Vector3 (4.63f, 4.45f, 38.46f), Quaternion.identity);
			instantiatedObj6 = Instantiate (volcanio0, new Vector3 (2.43f, 2.58f, 31.03f), Quaternion.identity);
		}
	}
	void OnTriggerExit(Collider other){
		if(other.transform.tag == "Player"){
			Destroy (instantiatedObj0);
			Destroy (instantiatedObj1);
			Destroy (instantiatedObj2);
			Destroy (instantiatedObj3);
			Destroy (instantiatedObj4);
			Destroy (instantiatedObj5);
			Destroy (instantiatedObj6);
		}
	}
}

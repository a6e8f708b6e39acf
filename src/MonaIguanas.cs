/*
 * Spawns six copies of the iguana0 prefab at fixed world positions when an object tagged Player
 * enters this trigger, and destroys them when it leaves. The six fields carry the spawned
 * instances from the enter callback to the exit callback, so the copies exist only while the
 * player is inside the area.
 */
using UnityEngine;

public class MonaIguanas : MonoBehaviour {
	
	public GameObject iguana0;
	GameObject instantiatedObj0;
	GameObject instantiatedObj1;
	GameObject instantiatedObj2;
	GameObject instantiatedObj3;
	GameObject instantiatedObj4;
	GameObject instantiatedObj5;

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){
			// Positions are world coordinates and rotation is identity; Instantiate is not given
			// this object as parent.
			instantiatedObj0 = Instantiate (iguana0, new Vector3 (16.69f, 2.08f, -24.16f), Quaternion.identity);
			instantiatedObj1 = Instantiate (iguana0, new Vector3 (15.89f, 2.08f, -25.94f), Quaternion.identity);
			instantiatedObj2 = Instantiate (iguana0, new Vector3 (18.17f, 2.08f, -26.16f), Quaternion.identity);
			instantiatedObj3 = Instantiate (iguana0, new Vector3 (20.37f, 0.22f, -26.1f), Quaternion.identity);
			instantiatedObj4 = Instantiate (iguana0, new Vector3 (14.77f, 0.22f, -29.36f), Quaternion.identity);
			instantiatedObj5 = Instantiate (iguana0, new Vector3 (15.22f, 0.221f, -23.68f), Quaternion.identity);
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
			Debug.Log ("exiting Mona Island!");
		}
	}
}

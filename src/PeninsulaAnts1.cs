/*
 * Spawns seven copies of ant01 at fixed world positions when an object tagged Player enters this
 * trigger, and destroys them when it leaves. The fields hold the copies between the two calls, so
 * exit destroys only the set made by the most recent entry.
 */
using UnityEngine;

public class PeninsulaAnts1 : MonoBehaviour {
	public GameObject ant01;
	/// <summary>
	/// One field per spawned copy, in the same order as the spawn positions below.
	/// </summary>
	private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2, instantiatedObj3, instantiatedObj4, instantiatedObj5, instantiatedObj6;


void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "Player"){
			instantiatedObj0 = Instantiate(ant01, new Vector3(-20.87f, 4.5f, 128.474f), Quaternion.identity);
			instantiatedObj1 = Instantiate(ant01, new Vector3(-24.38f, 4.5f, 128.162f), Quaternion.identity);
			instantiatedObj2 = Instantiate(ant01, new Vector3(-25.567f, 4.5f, 124.050f), Quaternion.identity);
			instantiatedObj3 = Instantiate(ant01, new Vector3(-28.4f, 6.593f, 129.07f), Quaternion.identity);
			instantiatedObj4 = Instantiate(ant01, new Vector3(-28.98f, 6.59f, 123.322f), Quaternion.identity);
			instantiatedObj5 = Instantiate(ant01, new Vector3(-29.694f, 6.6f, 134.972f), Quaternion.identity);
			instantiatedObj6 = Instantiate(ant01, new Vector3(-22.076f, 4.5f, 131.391f), Quaternion.identity);
		}
	}
	
	void OnTriggerExit(Collider other) {
		if(other.transform.tag == "Player"){
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
			Destroy(instantiatedObj3);
			Destroy(instantiatedObj4);
			Destroy(instantiatedObj5);
			Destroy(instantiatedObj6);
		}
	}
}

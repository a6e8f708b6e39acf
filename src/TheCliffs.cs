/*
 * Spawns five mongoose instances at fixed positions when a "Player" enters this trigger and
 * destroys them when a "Player" leaves, so they exist only while the player is in the area.
 */
using UnityEngine;

public class TheCliffs : MonoBehaviour {

	public GameObject mongoose0;
	/// <summary>
	/// Only the most recent spawn is referenced, and these are exactly what OnTriggerExit destroys.
	/// </summary>
	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;
	private GameObject instantiatedObj3;
	private GameObject instantiatedObj4;

	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "Player") {
			instantiatedObj0 = Instantiate(mongoose0, new Vector3(-97.16f, 14.51f, 38.57f), Quaternion.identity);
			instantiatedObj1 = Instantiate(mongoose0, new Vector3(-93.24f, 14.52f, 35.53f), Quaternion.identity);
			instantiatedObj2 = Instantiate(mongoose0, new Vector3(-86.25f, 15.37f, 28.88f), Quaternion.identity);
			instantiatedObj3 = Instantiate(mongoose0, new Vector3(-81.54f, 17.46f, 29.28f), Quaternion.identity);
			instantiatedObj4 = Instantiate(mongoose0, new Vector3(-75.13f, 19.65f, 26.7f), Quaternion.identity);
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.transform.tag == "Player") {
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
			Destroy(instantiatedObj3);
			Destroy(instantiatedObj4);		
		}
	}
}

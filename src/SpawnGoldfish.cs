/*
 * Spawns five goldfish at fixed positions each time a "Player" enters this trigger and destroys
 * them when a "Player" leaves, so they exist only while the player is in the area.
 */
using UnityEngine;

public class SpawnGoldfish : MonoBehaviour {

	public GameObject goldfish;
	/// <summary>
	/// The fields hold only the most recent spawn, and that set is what OnTriggerExit destroys.
	/// </summary>
	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;
	private GameObject instantiatedObj3;
	private GameObject instantiatedObj4;

	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "Player") {
			instantiatedObj0 = Instantiate(goldfish, new Vector3(19.34f, -8.6f, 47.18f), Quaternion.identity);
			instantiatedObj1 = Instantiate(goldfish, new Vector3(17.32f, -8.6f, 51.55f), Quaternion.identity);
			instantiatedObj2 = Instantiate(goldfish, new Vector3(24.491f, -4.92f, 48.34f), Quaternion.identity);
			instantiatedObj3 = Instantiate(goldfish, new Vector3(10.9f, -2.97f, 52.4f), Quaternion.identity);
			instantiatedObj4 = Instantiate(goldfish, new Vector3(15.91f, -5.18f, 54.86f), Quaternion.identity);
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

/*
 * Follows the same enter and exit pattern with three goldfish at fixed positions: a "Player"
 * entering this trigger instantiates them, and a "Player" leaving destroys the three instances
 * stored from the latest entry.
 */
using UnityEngine;

public class SpawnGoldfishBridge : MonoBehaviour {

	public GameObject goldfish;
	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;

	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "Player") {
			instantiatedObj0 = Instantiate(goldfish, new Vector3(18.63f, -1.64f, 24.4f), Quaternion.identity);
			instantiatedObj1 = Instantiate(goldfish, new Vector3(20.81f, -0.96f, 28.08f), Quaternion.identity);
			instantiatedObj2 = Instantiate(goldfish, new Vector3(15.88f, -0.69f, 23.01f), Quaternion.identity);
		}
	}
	
	void OnTriggerExit(Collider other) {
		if (other.transform.tag == "Player") {
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
		}
	}
}

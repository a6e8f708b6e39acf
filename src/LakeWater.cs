/*
 * Spawns four fish clones at fixed world positions when an object tagged Player enters this
 * trigger, keeps them in four fields, and destroys those same four on exit.
 */
using UnityEngine;

public class LakeWater : MonoBehaviour {

	public GameObject fish0;
	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;
	private GameObject instantiatedObj3;
	
	void OnTriggerEnter(Collider other) {
		if (other.transform.tag == "Player") {
			// Every y value stays near 24.2, so all four fish sit at about one height.
			instantiatedObj0 = Instantiate (fish0, new Vector3 (-66.25f, 24.25f, 63.02f), Quaternion.identity);
			instantiatedObj1 = Instantiate (fish0, new Vector3 (-56.4f, 24.25f, 55.7f), Quaternion.identity);
			instantiatedObj2 = Instantiate (fish0, new Vector3 (-52.51f, 24.16f, 70.11f), Quaternion.identity);
			instantiatedObj3 = Instantiate (fish0, new Vector3 (-63.44f, 24.23f, 73.11f), Quaternion.identity);
		}
	}
	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player") {
			Destroy (instantiatedObj0);
			Destroy (instantiatedObj1);
			Destroy (instantiatedObj2);
			Destroy (instantiatedObj3);
			}
	}
}

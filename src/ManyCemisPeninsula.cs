/*
 * Spawns three mongoose clones at fixed world positions at y 6.51 when an object tagged Player
 * enters this trigger. It destroys those three clones when the Player leaves, sharing them through
 * three private fields.
 */
using UnityEngine;

public class ManyCemisPeninsula : MonoBehaviour {

	public GameObject mongoose;
	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;

	void OnTriggerEnter(Collider other) {
		if (other.transform.tag == "Player") {
			instantiatedObj0 = Instantiate (mongoose, new Vector3 (-67.671f, 6.51f, 143.026f), Quaternion.identity);
			instantiatedObj1 = Instantiate (mongoose, new Vector3 (-68.58f, 6.51f, 139.94f), Quaternion.identity);
			instantiatedObj2 = Instantiate (mongoose, new Vector3 (-62.683f, 6.51f, 148.432f), Quaternion.identity);
		}
	}
	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player") {
			Destroy (instantiatedObj0);
			Destroy (instantiatedObj1);
			Destroy (instantiatedObj2);
		}
	}
}

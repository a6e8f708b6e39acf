/*
 * Spawns four crab clones at fixed world positions near y 0.155 when an object tagged Player
 * enters this trigger, and destroys the same four clones when it leaves.
 */
using UnityEngine;

public class LightHouseCrabs : MonoBehaviour {

	public GameObject crab0;

	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;
	private GameObject instantiatedObj3;
	
	void OnTriggerEnter(Collider other) {
		if (other.transform.tag == "Player") {
			instantiatedObj0 = Instantiate (crab0, new Vector3 (17.38f, 0.155f, -7.87f), Quaternion.identity);
			instantiatedObj1 = Instantiate (crab0, new Vector3 (15.58f, 0.155f, -10.29f), Quaternion.identity);
			instantiatedObj2 = Instantiate (crab0, new Vector3 (14.07f, 0.155f, -7.68f), Quaternion.identity);
			instantiatedObj3 = Instantiate (crab0, new Vector3 (16.01f, 0.16f, -3.2f), Quaternion.identity);

		}
	}
	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player") {
			// Uses the fields set by the last enter; Unity's Destroy removes the clones at the end
			// of the frame.
			Destroy (instantiatedObj0);
			Destroy (instantiatedObj1);
			Destroy (instantiatedObj2);
			Destroy (instantiatedObj3);
		}
	}
}

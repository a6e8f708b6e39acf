/*
 * Spawns nine copies of the iguana0 prefab at fixed world positions when an object tagged Player
 * enters this trigger. It destroys them when that object leaves, so these enemies exist only while
 * the player is inside the trigger volume.
 */
using UnityEngine;

public class DryLedgeEnemies : MonoBehaviour {

	public GameObject iguana0;

	/// <summary>
	/// These hold the nine copies made by the most recent entry so that OnTriggerExit can destroy
	/// them.
	/// </summary>
	GameObject instantiatedObj0;
	GameObject instantiatedObj1;
	GameObject instantiatedObj2;
	GameObject instantiatedObj3;
	GameObject instantiatedObj4;
	GameObject instantiatedObj5;
	GameObject instantiatedObj6;
	GameObject instantiatedObj7;
	GameObject instantiatedObj8;

	void OnTriggerEnter(Collider other){
	if (other.transform.tag == "Player"){
		// Each copy uses identity rotation, so it is aligned to the world axes whatever rotation
		// the prefab itself has.
		instantiatedObj0 = Instantiate (iguana0, new Vector3 (-84.79f, 8.88f, 19.61f), Quaternion.identity );
		instantiatedObj1 = Instantiate (iguana0, new Vector3 (-89.71f, 8.87f, -18.82f), Quaternion.identity );
		instantiatedObj2 = Instantiate (iguana0, new Vector3 (-91.02f, 8.87f, 22.42f), Quaternion.identity );
		instantiatedObj3 = Instantiate (iguana0, new Vector3 (-93.14f, 8.87f, 24.27f), Quaternion.identity );
		instantiatedObj4 = Instantiate (iguana0, new Vector3 (-96.05f, 8.89f, 25.65f), Quaternion.identity );
		instantiatedObj5 = Instantiate (iguana0, new Vector3 (-99.83f, 8.96f, 24.2f), Quaternion.identity );
		instantiatedObj6 = Instantiate (iguana0, new Vector3 (-102.25f, 9.16f, 27.47f), Quaternion.identity );
		instantiatedObj7 = Instantiate (iguana0, new Vector3 (-101.55f, 9.22f, 32.6f), Quaternion.identity );
		instantiatedObj8 = Instantiate (iguana0, new Vector3 (-111.3f, 9.99f, 40.96f), Quaternion.identity );
 
		}
	}

	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player"){
			// Removes the copies from the most recent entry; Unity carries out the destruction at
			// the end of the current frame.
			Destroy (instantiatedObj0);
			Destroy (instantiatedObj1);
			Destroy (instantiatedObj2);
			Destroy (instantiatedObj3);
			Destroy (instantiatedObj4);
			Destroy (instantiatedObj5);
			Destroy (instantiatedObj6);
			Destroy (instantiatedObj7);
			Destroy (instantiatedObj8);

		}
	}
}

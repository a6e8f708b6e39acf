/*
 * Fills a water area with creatures while an object tagged Player is inside this trigger.
 * OnTriggerEnter clones three crabs, six fish and five goldfish at fixed world positions and
 * stores them in fourteen fields. OnTriggerExit destroys each of those fields. The handlers share
 * only these fields, so an exit removes whatever the most recent enter created.
 */
using UnityEngine;

public class MazeMtWater : MonoBehaviour {

	public GameObject crab;
	public GameObject fish;
	public GameObject goldfish;

	/// <summary>
	/// Fields 0 to 8 hold the crabs and fish; fields A to E hold the goldfish.
	/// </summary>
	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;
	private GameObject instantiatedObj3;
	private GameObject instantiatedObj4;
	private GameObject instantiatedObj5;
	private GameObject instantiatedObj6;
	private GameObject instantiatedObj7;
	private GameObject instantiatedObj8;

	private GameObject instantiatedObjA;
	private GameObject instantiatedObjB;
	private GameObject instantiatedObjC;
	private GameObject instantiatedObjD;
	private GameObject instantiatedObjE;

	void OnTriggerEnter(Collider other) {
		if (other.transform.tag == "Player") {
			// Coordinates are world space with identity rotation; every y is below zero, about
			// -1.5 for crabs and between -0.64 and -1.44 for the fish and goldfish.
			instantiatedObj0 = Instantiate (crab, new Vector3 (-105.055f, -1.562f, 122.641f), Quaternion.identity);
			instantiatedObj1 = Instantiate (crab, new Vector3 (-123.713f, -1.475f, 92.531f), Quaternion.identity);
			instantiatedObj2 = Instantiate (crab, new Vector3 (-123.774f, -1.425f, 113.575f), Quaternion.identity);

			instantiatedObj3 = Instantiate (fish, new Vector3 (-113.679f, -0.842f, 125.017f), Quaternion.identity);
			instantiatedObj4 = Instantiate (fish, new Vector3 (-125.96f, -0.842f, 120.03f), Quaternion.identity);
			instantiatedObj5 = Instantiate (fish, new Vector3 (-118.57f, -0.64f, 110.53f), Quaternion.identity);
			instantiatedObj6 = Instantiate (fish, new Vector3 (-109.42f, -1.196f, 94.38f), Quaternion.identity);
			instantiatedObj7 = Instantiate (fish, new Vector3 (-103.25f, -0.725f, 110.73f), Quaternion.identity);
			instantiatedObj8 = Instantiate (fish, new Vector3 (-125.18f, -1.196f, 94.02f), Quaternion.identity);

			instantiatedObjA = Instantiate (goldfish, new Vector3 (-124.67f, -1.433f, 116.17f), Quaternion.identity);
			instantiatedObjB = Instantiate (goldfish, new Vector3 (-120.62f, -0.84f, 101.08f), Quaternion.identity);
			instantiatedObjC = Instantiate (goldfish, new Vector3 (-106.33f, -0.83f, 98.11f), Quaternion.identity);
			instantiatedObjD = Instantiate (goldfish, new Vector3 (-104.87f, -1.44f, 122.75f), Quaternion.identity);
			instantiatedObjE = Instantiate (goldfish, new Vector3 (-122.92f, -1.06f, 126.53f), Quaternion.identity);
		}
	}
	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player") {
			// Destroy is deferred to the end of the frame, so all fourteen clones vanish together
			// after this handler returns.
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
			Destroy(instantiatedObj3);
			Destroy(instantiatedObj4);
			Destroy(instantiatedObj5);
			Destroy(instantiatedObj6);
			Destroy(instantiatedObj7);
			Destroy(instantiatedObj8);

			Destroy(instantiatedObjA);
			Destroy(instantiatedObjB);
			Destroy(instantiatedObjC);
			Destroy(instantiatedObjD);
			Destroy(instantiatedObjE);
		}
	}
}

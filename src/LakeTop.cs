/*
 * Spawns a fixed set of creatures at world positions when an object tagged Player enters this
 * trigger volume, and destroys them when it leaves. OnTriggerEnter fills thirteen private fields
 * with the new clones, and OnTriggerExit destroys each of those same fields. The two handlers
 * share only that state and depend on an enter coming before its exit.
 */
using UnityEngine;

public class LakeTop : MonoBehaviour {

	/// <summary>
	/// Prefabs set in the Inspector; each is cloned with Instantiate, so the prefab asset itself is
	/// never placed or destroyed here.
	/// </summary>
	public GameObject mongoose0;
	public GameObject iguana0;
	public GameObject weetle0;
	public GameObject pooBird0;
	public GameObject worm0;
	/// <summary>
	/// Hold the spawned clones between enter and exit so OnTriggerExit can find them.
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
	private GameObject instantiatedObj9;
	private GameObject instantiatedObj10;
	private GameObject instantiatedObj11;
	private GameObject instantiatedObj12;

	void OnTriggerEnter(Collider other) {
		if (other.transform.tag == "Player") {
			// Positions are absolute world coordinates with no rotation, so the creatures appear
			// at the same spots wherever this trigger sits: one pooBird, then four mongooses,
			// three weetles, two iguanas and three worms.
			instantiatedObj0 = Instantiate (pooBird0, new Vector3 (-80.77f, 26.61f, 73.77f), Quaternion.identity);
			
			instantiatedObj1 = Instantiate (mongoose0, new Vector3 (-83.04f, 24.66f, 64.99f), Quaternion.identity);
			instantiatedObj2 = Instantiate (mongoose0, new Vector3 (-79.72f, 24.59f, 81.75f), Quaternion.identity);
			instantiatedObj3 = Instantiate (mongoose0, new Vector3 (-74.52f, 23.75f, 92.46f), Quaternion.identity);
			instantiatedObj4 = Instantiate (mongoose0, new Vector3 (-53.55f, 24.65f, 91.22f), Quaternion.identity);

			instantiatedObj5 = Instantiate (weetle0, new Vector3 (-62.25f, 26.71f, 86.58f), Quaternion.identity);
			instantiatedObj6 = Instantiate (weetle0, new Vector3 (-69.18f, 24.97f, 94.20f), Quaternion.identity);
			instantiatedObj7 = Instantiate (weetle0, new Vector3 (-83.09f, 25.72f, 77.32f), Quaternion.identity);

			instantiatedObj8 = Instantiate (iguana0, new Vector3 (-48.65f, 24.59f, 90.78f), Quaternion.identity);
			instantiatedObj9 = Instantiate (iguana0, new Vector3 (-79.04f, 23.84f, 87.28f), Quaternion.identity);

			instantiatedObj10 = Instantiate(worm0, new Vector3 (-50.31f, 28.36f, 72.89f), Quaternion.identity);
			instantiatedObj11 = Instantiate(worm0, new Vector3 (-51.32f, 29.69f, 52.53f), Quaternion.identity);
			instantiatedObj12 = Instantiate(worm0, new Vector3 (-65.11f, 27.75f, 49.88f), Quaternion.identity);
		}
	}

	void OnTriggerExit(Collider other){
		if (other.transform.tag == "Player") {
			// Destroys every clone from the matching enter, in the order they were created.
			Destroy (instantiatedObj0);
			
			Destroy (instantiatedObj1);
			Destroy (instantiatedObj2);
			Destroy (instantiatedObj3);
			Destroy (instantiatedObj4);
			
			Destroy (instantiatedObj5);
			Destroy (instantiatedObj6);
			Destroy (instantiatedObj7);
			
			Destroy (instantiatedObj8);
			Destroy (instantiatedObj9);
			
			Destroy (instantiatedObj10);
			Destroy (instantiatedObj11);
			Destroy (instantiatedObj12);
		}
	}
}

/*
 * While the Player is inside this trigger, it keeps a poo bird and eleven mongooses spawned at
 * fixed world positions. Each instance is held in its own field so the exit handler can destroy
 * it.
 */
using UnityEngine;

public class GrassLandEast : MonoBehaviour {

	public GameObject pooBird0;
	public GameObject mongoose0;
	/// <summary>
	/// These handles are overwritten on every entry, so exit destroys only the set from the most
	/// recent entry.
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
	GameObject instantiatedObj9;
	GameObject instantiatedObjA;
	GameObject instantiatedObjB;


	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){
			// The positions are absolute world coordinates, not offsets from this trigger, so
			// moving the trigger leaves the spawn points where they are.
			instantiatedObj0 = Instantiate(pooBird0, new Vector3(-53.04f, 4.66f, -10.82f), Quaternion.identity);

			// The first seven mongooses form one group, at z from about -13 to -26.
			instantiatedObj1 = Instantiate(mongoose0, new Vector3(-41.74f, 2.32f, -13.53f), Quaternion.identity);
			instantiatedObj2 = Instantiate(mongoose0, new Vector3(-49.16f, 2.32f, -15.4f), Quaternion.identity);
			instantiatedObj3 = Instantiate(mongoose0, new Vector3(-55.71f, 2.32f, -19.82f), Quaternion.identity);
			instantiatedObj4 = Instantiate(mongoose0, new Vector3(-58.52f, 2.32f, -25.31f), Quaternion.identity);
			instantiatedObj5 = Instantiate(mongoose0, new Vector3(-53.17f, 2.32f, -26.24f), Quaternion.identity);
			instantiatedObj6 = Instantiate(mongoose0, new Vector3(-48.31f, 2.32f, -22.94f), Quaternion.identity);
			instantiatedObj7 = Instantiate(mongoose0, new Vector3(-40.75f, 2.32f, -17.56f), Quaternion.identity);

			// The last four form a second group nearer z = 0.
			instantiatedObj8 = Instantiate(mongoose0, new Vector3(-50.17f, 2.290f, -2.61f), Quaternion.identity);
			instantiatedObj9 = Instantiate(mongoose0, new Vector3(-56.4f, 2.3f, -5.3f), Quaternion.identity);
			instantiatedObjA = Instantiate(mongoose0, new Vector3(-43.68f, 2.3f, -2.74f), Quaternion.identity);
			instantiatedObjB = Instantiate(mongoose0, new Vector3(-54.52f, 2.3f, 3.46f), Quaternion.identity);



		}
	}


	void OnTriggerExit (Collider other)
	{

		if(other.transform.tag == "Player"){

			// Nothing about the spawned instances is kept, so the next entry makes fresh copies
			// back at their starting points.
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
			Destroy(instantiatedObj3);
			Destroy(instantiatedObj4);
			Destroy(instantiatedObj5);
			Destroy(instantiatedObj6);
			Destroy(instantiatedObj7);
			Destroy(instantiatedObj8);
			Destroy(instantiatedObj9);
			Destroy(instantiatedObjA);
			Destroy(instantiatedObjB);

		}
	}
}

/*
 * Spawns four devilball prefabs at fixed world positions when the player enters this trigger, and
 * destroys them when the player leaves. The spawned instances are kept in fields between the two
 * events.
 */
using UnityEngine;

public class DevilBallsSteps : MonoBehaviour {
	public GameObject devilball0;
	public GameObject devilball1;
	public GameObject devilball2;
	public GameObject devilball3;
	GameObject instantiatedObj0;
	GameObject instantiatedObj1;
	GameObject instantiatedObj2;
	GameObject instantiatedObj3;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter (Collider other) 
	{
		if (other.transform.tag == "Player") 
		{
			instantiatedObj0 = Instantiate (devilball0, new Vector3 (-31.370f,2.900f,-9.19f), Quaternion.identity);
			instantiatedObj1 = Instantiate (devilball1, new Vector3 (-33.330f,2.320f,-10.54f), Quaternion.identity);
			instantiatedObj2 = Instantiate (devilball2, new Vector3 (-30.610f,1.630f,-11.52f), Quaternion.identity);
			instantiatedObj3 = Instantiate (devilball3, new Vector3 (-27.610f,1.030f,-11.17f), Quaternion.identity);

		}
	}

	void OnTriggerExit (Collider other) 
		{
			if (other.transform.tag == "Player")
			{
				// Removes the instances stored on the latest entry; the prefabs themselves are not
				// touched.
				Destroy(instantiatedObj0);
				Destroy(instantiatedObj1);
				Destroy(instantiatedObj2);
				Destroy(instantiatedObj3);

				Debug.Log ("exiting devilball area!");
			}
		}
}

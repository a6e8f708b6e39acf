/*
 * Spawns the coral maze enemies (four crabs, four jellies and three goldfish) at fixed world
 * positions when the Player enters the trigger, and destroys them when the Player leaves.
 */
using UnityEngine;

public class CoralMazeEnemies : MonoBehaviour {

	public GameObject crab;
	public GameObject jelly;
	public GameObject goldfish;

	/// <summary>
	/// One reference per spawned enemy; OnTriggerExit destroys exactly these eleven.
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
	private GameObject instantiatedObjA;

	void OnTriggerEnter(Collider other){
		// Only the object tagged Player triggers the spawn; anything else entering the volume is
		// ignored.
		if(other.transform.tag == "Player"){

			// Each entry overwrites the references, so if the Player enters twice before leaving,
			// the earlier set is no longer tracked and stays after the exit.
			instantiatedObj0 = Instantiate(crab, new Vector3(-8.853f, -1.65f, 120.94f), Quaternion.identity );
			instantiatedObj1 = Instantiate(crab, new Vector3(-13.607f, -1.65f, 127.66f), Quaternion.identity );
			instantiatedObj2 = Instantiate(jelly, new Vector3(-14.09f, -1.15f, 120.05f), Quaternion.identity );
			instantiatedObj3 = Instantiate(jelly, new Vector3(-16.187f, -1.15f, 121.82f), Quaternion.identity );
			instantiatedObj4 = Instantiate(jelly, new Vector3(-16.75f, -1.15f, 118.43f), Quaternion.identity );
			instantiatedObj5 = Instantiate(jelly, new Vector3(-11.26f, -1.15f, 121.52f), Quaternion.identity );
			instantiatedObj6 = Instantiate(crab, new Vector3(-15.15f, -1.315f, 116.745f), Quaternion.identity );
			instantiatedObj7 = Instantiate(crab, new Vector3(-21.1f, -1.64f, 121.63f), Quaternion.identity );
			instantiatedObj8 = Instantiate(goldfish, new Vector3(-9.85f, -1.69f, 119.2f), Quaternion.identity );
			instantiatedObj9 = Instantiate(goldfish, new Vector3(-10.26f, -1.69f, 123.93f), Quaternion.identity );
			instantiatedObjA = Instantiate(goldfish, new Vector3(-21.07f, -1.69f, 119.9f), Quaternion.identity );


		}
	}

	/// <summary>
	/// Exit removes only the set from the most recent entry, matching the fish handling in
	/// CoralMaze.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.transform.tag == "Player"){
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
		}
	}

}

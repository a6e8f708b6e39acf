/*
 * Spawns two mongooses at fixed world positions when the Player enters this trigger, and destroys
 * both on exit. Each new entry creates fresh copies.
 */
using UnityEngine;

public class GrassLandsWest : MonoBehaviour {

	public GameObject mongoose0;
	GameObject instantiatedObj0;
	GameObject instantiatedObj1;

	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){
			instantiatedObj0 = Instantiate(mongoose0, new Vector3(-70.35f, 2.61f, -14.67f), Quaternion.identity);
			instantiatedObj1 = Instantiate(mongoose0, new Vector3(-67.24f, 2.61f, -20.9f), Quaternion.identity);


		}
	}


	void OnTriggerExit (Collider other)
	{

		if(other.transform.tag == "Player"){

			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);

		}
	}
}

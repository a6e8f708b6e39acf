/*
 * Spawns one hat lady at a fixed world position when the Player enters this trigger, and destroys
 * her when the Player leaves.
 */
using UnityEngine;

public class HatLadyVillage : MonoBehaviour {

	public GameObject hatLady;
	GameObject instantiatedObj0;

	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){
			instantiatedObj0 = Instantiate(hatLady, new Vector3(-16.289f, 0.148f, 14.885f), Quaternion.identity);


		}
	}


	void OnTriggerExit (Collider other)
	{

		if(other.transform.tag == "Player"){

			Destroy(instantiatedObj0);
		

		}
	}
}

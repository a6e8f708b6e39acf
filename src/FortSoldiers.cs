/*
 * Spawns three soldier prefabs at fixed world positions while the Player is inside this trigger
 * and destroys them when the Player leaves. The spawned objects are kept in fields so
 * OnTriggerExit can find them.
 */
using UnityEngine;

public class FortSoldiers : MonoBehaviour 
{
	public GameObject soldierCircle;
	public GameObject soldierSquare;
	public GameObject soldierStay;

	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;

	void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == ("Player"))
		{
			instantiatedObj0 = Instantiate(soldierCircle, new Vector3(-3.683f, 0.232f, -15.231f), Quaternion.identity);
			
			instantiatedObj1 = Instantiate(soldierSquare, new Vector3(-8.360f, 0.232f,-12.040f ), Quaternion.identity);
			
			instantiatedObj2 = Instantiate(soldierStay, new Vector3(-7.184f, 0.374f, -13.927f), Quaternion.identity);

		}
		
	}

	void OnTriggerExit(Collider other)
	{
		if (other.transform.tag == ("Player"))
		{
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
		}
		
	}

}

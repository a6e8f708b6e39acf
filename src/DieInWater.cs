/*
 * Damages its own GameObject through the attached DealDamage component whenever it enters a
 * trigger tagged Water.
 */
using UnityEngine;

public class DieInWater : MonoBehaviour 
{
	DealDamage dealDamage;
	Health health;

	// Use this for initialization
	void Start () 
	{
		dealDamage = GetComponent<DealDamage> ();
		health = GetComponent<Health> ();
	}
	
	void OnTriggerEnter (Collider target) 
	{

		if (target.tag == "Water")
		{
			dealDamage.Attack(gameObject, 20, 2, 2);
		}
	}
}

using UnityEngine;

/// <summary>
/// Takes hearts from a victim and pushes it back and up.
/// </summary>
public class DealDamage : MonoBehaviour {

	public void Attack (GameObject victim, int damage, float pushHeight, float pushForce) {
		Health health = victim.GetComponent<Health>();
		health.currentHealth = health.currentHealth - damage;
		if (health.currentHealth < 0)
			health.currentHealth = 0;

		victim.GetComponent<Rigidbody>().velocity = -victim.transform.forward * pushForce + Vector3.up * pushHeight;
	}
}

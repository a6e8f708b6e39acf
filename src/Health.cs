using UnityEngine;

/// <summary>
/// The player's hearts; it starts full and, when it reaches 0, the current level starts again.
/// </summary>
public class Health : MonoBehaviour {

	public int currentHealth;
	private bool full;

	void Update () {
		// Filled on the first frame, after the heart pickups have set the capacity from the save in
		// their Start.
		if (!full){
			currentHealth = GetComponent<MaxHealth>().maxHealth;
			full = true;
		}
		if (currentHealth <= 0)
			Application.LoadLevel(Application.loadedLevelName);
	}
}

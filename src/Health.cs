using UnityEngine;

/// <summary>
/// The player's hearts; it starts full and, when it reaches 0, the current level starts again.
/// </summary>
public class Health : MonoBehaviour {

	public int currentHealth;

	void Start () {
		currentHealth = GetComponent<MaxHealth>().maxHealth;
	}

	void Update () {
		if (currentHealth <= 0)
			Application.LoadLevel(Application.loadedLevelName);
	}
}

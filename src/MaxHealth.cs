using UnityEngine;

/// <summary>
/// The player's heart capacity; the heart pickups set it from the save and raise it.
/// </summary>
public class MaxHealth : MonoBehaviour {

	public int maxHealth = 3;
}

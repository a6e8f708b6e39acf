using UnityEngine;

/// <summary>
/// Like HeartCollect, this writes capacity to GameControl.control.maxHearts, but it does not record
/// which heart was taken.
/// </summary>
public class HeartCollector : MonoBehaviour {

	public AudioClip collectSound;

	public GameObject player;
	public int maxHearts;
	public int realMax;
	public int heartName;

	MaxHealth maxHealth;

	void Awake() {
		maxHealth = player.GetComponent<MaxHealth>();
		maxHealth.maxHealth = GameControl.control.maxHearts;
		realMax = maxHealth.maxHealth;

		if(realMax == 0){
			maxHealth.maxHealth = 3;
		}
	}
	// Use this for initialization
	void Start () {
		


		if(maxHearts == 0  ) {
				maxHearts = maxHealth.maxHealth;
			}
	}

	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){

			maxHearts = maxHealth.maxHealth + 1;
			maxHealth.maxHealth = maxHearts;
			GameControl.control.maxHearts = maxHearts;
			gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(collectSound, transform.position);
		}
	}
}

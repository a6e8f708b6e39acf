/*
 * A heart pickup that raises the player's MaxHealth by one and saves the new maximum to
 * GameControl.control.maxHearts. heartName 1 to 3 selects which shared flag records the pickup,
 * and Start hides a heart whose flag is already set. Awake fetches the components first so that
 * Start and the trigger can use them.
 */
using UnityEngine;
using UnityEngine.SceneManagement; 

public class HeartCollect : MonoBehaviour {

	public AudioClip collectSound;

	public GameObject player;
	public int maxHearts;
	public int realMax;
	public GameObject itemGot;
	ItemMessage itemMessage;
	public int heartName;

	MaxHealth maxHealth;

	void Awake() {
		maxHealth = player.GetComponent<MaxHealth>();
		itemMessage = itemGot.gameObject.GetComponent<ItemMessage>();

	}

	// Use this for initialization
	void Start () {

		// A saved maximum of 0 makes health fall back to 3, while realMax keeps the saved 0.
		maxHealth.maxHealth = GameControl.control.maxHearts;
		realMax = maxHealth.maxHealth; 

		if(realMax == 0){
			maxHealth.maxHealth = 3;
		}
	
		if(GameControl.control.heart1 && heartName == 1) {
			gameObject.SetActive(false);
		}

		if(GameControl.control.heart2 && heartName == 2) {
			gameObject.SetActive(false);
		}

		if(GameControl.control.heart3 && heartName == 3) {
			gameObject.SetActive(false);
		}

		if(maxHearts == 0  ) {
				maxHearts = maxHealth.maxHealth;
			}



	}
 
	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag == "Player"){

			// A heartName outside 1 to 3 still raises health but records no flag, so that heart
			// shows again on the next load.
			if(heartName == 1){
				GameControl.control.heart1 = true;
			}			
			if(heartName == 2){
				GameControl.control.heart2 = true;
			}
			if(heartName == 3){
				GameControl.control.heart3 = true;
			}

			// The increment uses the current maximum, so 3 becomes 4 and a second heart makes it
			// 5.
			maxHearts = maxHealth.maxHealth + 1;
			maxHealth.maxHealth = maxHearts;
			GameControl.control.maxHearts = maxHearts;
			gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(collectSound, transform.position);
			itemMessage.heartTime = 300;
		}
	}
}

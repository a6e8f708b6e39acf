/*
 * Runs a timed target-knockdown minigame from a trigger zone. A "Player" entering starts a
 * 45-second countdown shown in miniGameTimeText. Each of the six targets leaving the zone during
 * play scores once, six scores win, and the timer reaching zero loses. The player leaving ends the
 * round and puts every target back at the position and rotation recorded in Start, and a first win
 * writes 1 to GameControl.control.trial.
 */
using UnityEngine;
using UnityEngine.UI;


public class TargetShooting : MonoBehaviour {

	public AudioClip loseGame;
	public AudioClip winGame;
	public AudioClip tarDownX;
	public AudioClip startGame;

	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public GameObject target6;

	/// <summary>
	/// Public but overwritten in Start with each target's scene position, so values set here are
	/// replaced.
	/// </summary>
	public Vector3 respawnPos1 = new Vector3 (0, 0, 0);
	public Vector3 respawnPos2 = new Vector3 (0, 0, 0);
	public Vector3 respawnPos3 = new Vector3 (0, 0, 0);
	public Vector3 respawnPos4 = new Vector3 (0, 0, 0);
	public Vector3 respawnPos5 = new Vector3 (0, 0, 0);
	public Vector3 respawnPos6 = new Vector3 (0, 0, 0);

	/// <summary>
	/// Also the live countdown: Update lowers it, and OnTriggerEnter and OnTriggerExit set it back
	/// to 45.
	/// </summary>
	public float timeLimit = 45.0f;
		
		
		private float currentTime;
		public Text miniGameTimeText;
		
		private Quaternion tarQua1;
		private Quaternion tarQua2;
		private Quaternion tarQua3;
		private Quaternion tarQua4;
		private Quaternion tarQua5;
		private Quaternion tarQua6;
		
		private int score;
		/// <summary>
		/// Copied from the saved trial value, so a player who has already won does not write it
		/// again.
		/// </summary>
		private int won;
		/// <summary>
		/// Per-target flags that stop a target from scoring twice in one round; cleared only on
		/// player exit.
		/// </summary>
		private bool tarDown1;
		private bool tarDown2;
		private bool tarDown3;
		private bool tarDown4;
		private bool tarDown5;
		private bool tarDown6;
		private bool gameOn;

	// Use this for initialization
	void Start () {
	miniGameTimeText.text = string.Empty;
	respawnPos1 = target1.transform.position;
	respawnPos2 = target2.transform.position;
	respawnPos3 = target3.transform.position;
	respawnPos4 = target4.transform.position;
	respawnPos5 = target5.transform.position;
	respawnPos6 = target6.transform.position;

	tarQua1 = target1.transform.rotation;
	tarQua2 = target2.transform.rotation;
	tarQua3 = target3.transform.rotation;
	tarQua4 = target4.transform.rotation;
	tarQua5 = target5.transform.rotation;
	tarQua6 = target6.transform.rotation;
	won = 0;
	won = GameControl.control.trial;
	}
	
	// Update is called once per frame
	void Update () {
		if (gameOn == true) {
			if (timeLimit > 0) {
				// Counts real seconds through frame time, so 45 takes about 45 seconds at
				// timeScale 1 and stops while Time.timeScale is 0.
				timeLimit -= 1.0f * Time.deltaTime;
				// Rounds to hundredths for display only, e.g. 44.987 shows as 44.99.
				miniGameTimeText.text = string.Empty + Mathf.Round(timeLimit * 100.0f) / 100.0f;
			}
		}
		// One frame can push the timer below zero, so it is clamped to zero and the text cleared
		// when the loss is declared.
		if (timeLimit <= 0.0f && gameOn == true) {
			gameOn = false;
			AudioSource.PlayClipAtPoint(loseGame, transform.position);
			timeLimit = 0.0f;
			miniGameTimeText.text = string.Empty;
		}
		// Six targets leaving the zone score 6; each target counts once a game.
		if (score >= 6 && gameOn == true) {
			score = 0;
			AudioSource.PlayClipAtPoint(winGame, transform.position);
			gameOn = false;
			// Only the first win writes trial; later wins still play the sound but leave the saved
			// state alone.
			if (won < 1)
				{
				won = 1;
				GameControl.control.trial = 1;
				}
		}
	}
	
	
	void OnTriggerEnter (Collider other) {
		if (other.GetComponent<Collider>().transform.tag == "Player") {
		// Re-entering restarts the timer at 45 but keeps the score and tarDown flags, which are
		// cleared only on exit.
		AudioSource.PlayClipAtPoint(startGame, transform.position);
		gameOn = true;
		timeLimit = 45.0f;
		miniGameTimeText.text = string.Empty + timeLimit;
		}
		
	}
	
	void OnTriggerExit (Collider other) {
			if (other.GetComponent<Collider>().transform.tag == "Player") {
			// Leaving mid-round counts as a loss, while leaving after a win or a timeout resets
			// silently.
			if (gameOn == true)
					AudioSource.PlayClipAtPoint(loseGame,transform.position);
			
			gameOn = false;
			
			// Multiplying velocity by zero stops the body before it is moved back.
			target1.GetComponent<Rigidbody>().velocity *= 0;
			// Slerp with t of 1 returns tarQua1 itself, so this restores the target's starting
			// rotation.
			target1.transform.rotation = Quaternion.Slerp(transform.rotation,tarQua1,1);
			target1.transform.position = respawnPos1;
			target2.GetComponent<Rigidbody>().velocity *= 0;
			target2.transform.rotation = Quaternion.Slerp(transform.rotation,tarQua2,1);
			target2.transform.position = respawnPos2;
			target3.GetComponent<Rigidbody>().velocity *= 0;
			target3.transform.rotation = Quaternion.Slerp(transform.rotation,tarQua3,1);
			target3.transform.position = respawnPos3;
			target4.GetComponent<Rigidbody>().velocity *= 0;
			target4.transform.rotation = Quaternion.Slerp(transform.rotation,tarQua4,1);
			target4.transform.position = respawnPos4;
			target5.GetComponent<Rigidbody>().velocity *= 0;
			target5.transform.rotation = Quaternion.Slerp(transform.rotation,tarQua5,1);
			target5.transform.position = respawnPos5;
			target6.GetComponent<Rigidbody>().velocity *= 0;
			target6.transform.rotation = Quaternion.Slerp(transform.rotation,tarQua6,1);
			target6.transform.position = respawnPos6;
			miniGameTimeText.text = string.Empty;
			tarDown1 = false;
			tarDown2 = false;
			tarDown3 = false;
			tarDown4 = false;
			tarDown5 = false;
			tarDown6 = false;
			timeLimit = 45.0f;
			score = 0;
		}
		// Target exits count only while the game runs and once per target, so the reset teleport
		// after a loss scores nothing.
		if(other.gameObject == target1 && gameOn == true && tarDown1 == false) {
			tarDown1 = true;
			AudioSource.PlayClipAtPoint(tarDownX, transform.position);
			score ++;
		}
		if(other.gameObject == target2 && gameOn == true && tarDown2 == false) {
			tarDown2 = true;
			AudioSource.PlayClipAtPoint(tarDownX, transform.position);
			score ++;
		}
		if(other.gameObject == target3 && gameOn == true && tarDown3 == false) {
			tarDown3 = true;
			AudioSource.PlayClipAtPoint(tarDownX, transform.position);
			score ++;
		}
		if(other.gameObject == target4 && gameOn == true && tarDown4 == false) {
			tarDown4 = true;
			AudioSource.PlayClipAtPoint(tarDownX, transform.position);
			score ++;
		}
		if(other.gameObject == target5 && gameOn == true && tarDown5 == false) {
			tarDown5 = true;
			AudioSource.PlayClipAtPoint(tarDownX, transform.position);
			score ++;
		}
		if(other.gameObject == target6 && gameOn == true && tarDown6 == false) {
			tarDown6 = true;
			AudioSource.PlayClipAtPoint(tarDownX, transform.position);
			score ++;
		}
	}


}

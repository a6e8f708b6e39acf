/*
 * Chip pickup that, on player contact, records itself in GameControl, shows its inventory icon and
 * hides itself. On load, a saved chipHave above zero hides the pickup again.
 */
using UnityEngine;

public class chipCollect : MonoBehaviour {

		public AudioClip collectSound;
		public GameObject chipIcon;
		int chip = 0;
		

		// Use this for initialization
		void Start () {
		chip = GameControl.control.chipHave;	
		if(chip == 1){
			// The icon is shown only when the saved value is exactly 1, while the pickup hides for
			// any value above 0.
			chipIcon.SetActive(true);
			} 
		if(chip > 0) {
			gameObject.SetActive(false);}
	}
		
		
		void OnTriggerEnter (Collider other) {
				if (other.transform.tag == "Player"){
			 GameControl.control.chipHave = 1;
				
				
			AudioSource.PlayClipAtPoint(collectSound, transform.position);
			chipIcon.SetActive(true);
			gameObject.SetActive(false);
				Debug.Log("chip collected" + chip);
				}
		}
			
		

}

/*
 * Kitten pickup. On player contact it stores its setKitten value in CoinsAndPearls, GameControl
 * and kittenFinder, hides the five kitten objects and plays the collect sound. In Start, the five
 * kitten objects stay visible only when the saved kitten value is exactly 1.
 */
using UnityEngine;

public class getKitten : MonoBehaviour {

		public AudioClip collectSound;
		public int setKitten;
		public GameObject coinsPearls;
		private CoinsAndPearls coinsAndPearls;
		private int kitten;
		public GameObject rightKitten;
		public GameObject wrongKitten1;
		public GameObject wrongKitten2;
		public GameObject wrongKitten3;
		public GameObject wrongKitten4;
		public GameObject grayKitten;
		public GameObject brownKitten;
		public GameObject kittenInv;
		private kittenFinder kittenFinder;
			
		
		
	
		// Use this for initialization
		void Start () {
		
		kitten = GameControl.control.kitten;
		coinsAndPearls = coinsPearls.GetComponent<CoinsAndPearls>();
		kittenFinder = kittenInv.GetComponent<kittenFinder>();
		Debug.Log("this is the kitten number:" + kitten);
		if(kitten != 1){
		rightKitten.gameObject.SetActive(false);
		wrongKitten1.gameObject.SetActive(false);
		wrongKitten2.gameObject.SetActive(false);
		wrongKitten3.gameObject.SetActive(false);
		wrongKitten4.gameObject.SetActive(false);
		}
	}
		
		
		void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "Player"){
			
		// The same number is written to all three holders so the live counter, the saved state and
		// kittenFinder agree. On its next Update, kittenFinder shows the brown model for 2 or the
		// gray one for 3.
		coinsAndPearls.kitten = setKitten;
		GameControl.control.kitten = setKitten;
		rightKitten.gameObject.SetActive(false);
		wrongKitten1.gameObject.SetActive(false);
		wrongKitten2.gameObject.SetActive(false);
		wrongKitten3.gameObject.SetActive(false);
		wrongKitten4.gameObject.SetActive(false);	
		kittenFinder.kitten = setKitten;
            AudioSource.PlayClipAtPoint(collectSound, transform.position);
		
		
		}
		
		
	}
}

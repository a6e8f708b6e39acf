/*
 * Coqui pickup tied to GameControl.control.coquis, where coquiNum 1 to 5 maps to index 0 to 4.
 * Start hides it if its slot is already set, and Player contact sets the slot, raises the scene
 * counter and writes that count back as the saved total.
 */
using UnityEngine;

public class CoquiCollect : MonoBehaviour {

	public AudioClip collectSound;
	public GameObject coinsPearls;
	private bool coqui1;
	private bool coqui2;
	private bool coqui3;
	private bool coqui4;
	private bool coqui5;
	private int totalCoquis;
	private CoinsAndPearls coinsAndPearls;
	public GameObject haveOne;
	public GameObject haveTwo;
	public GameObject haveThree;
	public GameObject haveFour;
	public GameObject haveFive;

	public int coquiNum;

	// Use this for initialization
	void Start () {
		
		coinsAndPearls = coinsPearls.GetComponent<CoinsAndPearls>();

		totalCoquis = coinsAndPearls.coquis;

		if(GameControl.control.coquis[0] == true && coquiNum == 1){
			gameObject.SetActive(false);
		}

		if(GameControl.control.coquis[1] == true && coquiNum == 2){
			gameObject.SetActive(false);
		}

		if(GameControl.control.coquis[2] == true && coquiNum == 3){
			gameObject.SetActive(false);
		}

		if(GameControl.control.coquis[3] == true && coquiNum == 4){
			gameObject.SetActive(false);
		}

		if(GameControl.control.coquis[4] == true && coquiNum == 5){
			gameObject.SetActive(false);
		}

		// Also hidden whenever the saved totalCoquis is 0, whatever its coquiNum.
		if(GameControl.control.totalCoquis == 0){
			gameObject.SetActive(false);
		}

	}
	
	void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "Player"){

			// A coquiNum outside 1 to 5 sets no slot but is still counted below.
			if(coquiNum == 1){
				GameControl.control.coquis[0] = true;
			}
			else if(coquiNum == 2){
				GameControl.control.coquis[1] = true;
			}
			else if(coquiNum == 3){
				GameControl.control.coquis[2] = true;
			}
			else if(coquiNum == 4){
				GameControl.control.coquis[3] = true;
			}
			else if(coquiNum == 5){
				GameControl.control.coquis[4] = true;
			}



			coinsAndPearls.coquis++;
			totalCoquis++;
			AudioSource.PlayClipAtPoint(collectSound, transform.position);
			// The saved total is copied from the scene counter rather than incremented, so it
			// follows whatever CoinsAndPearls.coquis holds; totalCoquis here stays local.
			GameControl.control.totalCoquis = coinsAndPearls.coquis;
			gameObject.SetActive(false);
		}
	}
}

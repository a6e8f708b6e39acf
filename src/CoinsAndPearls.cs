/*
 * Copies the saved counters from GameControl.control at Start so other scripts can read and change
 * them.
 */
using UnityEngine;

public class CoinsAndPearls : MonoBehaviour {

	public int coins;	
	public int pearls;
	public bool detectorItem;
	public int coquis;
	public int kitten;
	public int mirror;
	public GameObject pearlSix;
	private bool pearlSixHave;

	void Start(){

		coins = GameControl.control.totalcoins;
		pearls = GameControl.control.totalpearls;
		coquis = GameControl.control.totalCoquis;
		kitten = GameControl.control.kitten;
		mirror = GameControl.control.mirror;
		pearlSixHave = GameControl.control.pearls[6];

		// pearlSix is shown only when mirror is exactly 6 and pearl slot 6 is still unowned.
		if(mirror == 6 && pearlSixHave == false){
			pearlSix.gameObject.SetActive(true);
		}

	}

}

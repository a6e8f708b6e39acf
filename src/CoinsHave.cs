using UnityEngine;
using UnityEngine.UI;

public class CoinsHave : MonoBehaviour {

	public GameObject coinsPearls;
	private Text text;
	private CoinsAndPearls coinsandpearls;
	private int coinage;

	// Use this for initialization
	void Start () {

		coinsandpearls = coinsPearls.GetComponent<CoinsAndPearls>();
		text = GetComponent<Text>();

	}
	
	// Update is called once per frame
	void Update () {

		// Re-read every frame, so any script that changes coins is shown on the next frame.
		coinage = coinsandpearls.coins;
		// Concatenating with an empty string turns the int into text, e.g. 125 becomes "125".
		text.text = "" + coinage;

	}

}

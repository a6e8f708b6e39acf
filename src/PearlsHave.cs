using UnityEngine;
using UnityEngine.UI;

public class PearlsHave : MonoBehaviour {
	public GameObject coinsPearls;
	private Text text;
	private CoinsAndPearls coinsandpearls;
	private int pearlage;
// Use this for initialization
	void Start () {
		text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Looked up each frame, so the label follows the pearl count as it changes.
		coinsandpearls = coinsPearls.GetComponent<CoinsAndPearls> ();
		pearlage = coinsandpearls.pearls;
		text.text = "" + pearlage;
	}
}

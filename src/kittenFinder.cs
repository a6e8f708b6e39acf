/*
 * Shows which kitten has been found. Start applies the saved GameControl value, and Update
 * re-applies the public kitten field every frame, so a value written there by getKitten takes
 * effect at once.
 */
using UnityEngine;

public class kittenFinder : MonoBehaviour {

	public GameObject kittenGray;
	public GameObject kittenBrown;
	public GameObject crate;
	public GameObject coinsPearls;
	public GameObject rightKitten;
	public GameObject wrongKitten1;
	public GameObject wrongKitten2;
	public GameObject wrongKitten3;
	public GameObject wrongKitten4;
	private CoinsAndPearls coinsAndPearls;
	public int  kitten = 0;
	private AudioSource audioSource;
	
	
	
	
	// Use this for initialization
	
	 
	void Start () {
	coinsAndPearls = coinsPearls.GetComponent<CoinsAndPearls>();	
	kitten = GameControl.control.kitten;
	// Values 1 to 3 keep the five kitten objects. 2 shows the brown model and 3 the gray one. 4
	// hides the crate, which only Start checks.
	if (kitten < 1 || kitten > 3)
	{
	rightKitten.gameObject.SetActive(false);
	wrongKitten1.gameObject.SetActive(false);
	wrongKitten2.gameObject.SetActive(false);
	wrongKitten3.gameObject.SetActive(false);
	wrongKitten4.gameObject.SetActive(false);	
	}
	if (kitten == 2)
	{
	kittenBrown.gameObject.SetActive(true);
	kittenGray.gameObject.SetActive(false);
	}
	if (kitten == 3)
	{
	kittenBrown.gameObject.SetActive(false);
	kittenGray.gameObject.SetActive(true);
	}
	if (kitten == 4)
	{
	crate.gameObject.SetActive(false);
	}
	
	}

	// Update is called once per frame
	void Update () {
	
	if (kitten == 2)
	{
	kittenBrown.gameObject.SetActive(true);
	kittenGray.gameObject.SetActive(false);
	}
	if (kitten == 3)
	{
	kittenBrown.gameObject.SetActive(false);
	kittenGray.gameObject.SetActive(true);
	}
	}
}

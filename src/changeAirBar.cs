using UnityEngine;
using UnityEngine.UI;

public class changeAirBar : MonoBehaviour
{
	public GameObject nose;
	private NoseWater numAir;
	private float finalAir;
	private Image image;

	// Use this for initialization
	void Start()
	{
		image = gameObject.GetComponent<Image>();
	}

	// Update is called once per frame
	void Update()
	{
		numAir = nose.GetComponent<NoseWater>();
		finalAir = numAir.airAmount;
		// Unity clamps fillAmount to 0-1, so airAmount must already be a fraction.
		image.fillAmount = finalAir;
	}
}

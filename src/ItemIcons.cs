using UnityEngine;

/// <summary>
/// Inventory HUD: shows each tool's icon exactly while the player has it.
/// </summary>
public class ItemIcons : MonoBehaviour {

	public bool leafHave;
	public bool tomatoHave;
	public bool featherHave;
	public bool shoesHave;
	public bool bubblesHave;
	public bool detectorHave;
	public bool flashlightHave;

	public GameObject leafIcon;
	public GameObject tomatoIcon;
	public GameObject featherIcon;
	public GameObject shoesIcon;
	public GameObject bubblesIcon;
	public GameObject detectorIcon;
	public GameObject flashlightIcon;

	// Tools from the save show again after a load.
	void Start () {
		leafHave = GameControl.control.leafHave;
		tomatoHave = GameControl.control.tomatoHave;
		featherHave = GameControl.control.featherHave;
		shoesHave = GameControl.control.shoesHave;
		bubblesHave = GameControl.control.bubblesHave;
		detectorHave = GameControl.control.detectorHave;
		flashlightHave = GameControl.control.flashlightHave;
	}

	void Update () {
		leafIcon.SetActive(leafHave);
		tomatoIcon.SetActive(tomatoHave);
		featherIcon.SetActive(featherHave);
		shoesIcon.SetActive(shoesHave);
		bubblesIcon.SetActive(bubblesHave);
		detectorIcon.SetActive(detectorHave);
		flashlightIcon.SetActive(flashlightHave);
	}
}

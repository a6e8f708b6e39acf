/*
 * Asks for confirmation with two entries: 1 returns to Menu_Main_01, and 2 loads
 * Menu_EraseData_01. Keyboard confirms and mouse clicks lead to the same two scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSure : MonoBehaviour
{
	public GameObject no;
	public GameObject yes;
	public Button butt1;
	public Button butt2;
	public int selector = 1;
	int counter;

	void Update (){
		// Counted per frame and capped at 30. A move needs more than 20 frames since the last move
		// or since loading.
		if (counter < 30) {
			counter++;
		}
		if (selector == 1) {
			no.gameObject.SetActive (true);
			yes.gameObject.SetActive (false);
		}
		if (selector == 2) {
			no.gameObject.SetActive (false);
			yes.gameObject.SetActive (true);
		}

		if (selector == 1 && Input.GetAxis ("Vertical") < 0f && counter > 20) {
			selector = 2;
			counter = 0;
		}
		if (selector == 2 && Input.GetAxis ("Vertical") > 0f && counter > 20) {
			selector = 1;
			counter = 0;
		}

		if (selector == 2) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				Application.LoadLevel ("Menu_EraseData_01");
			}
		}

		if (selector == 1) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				Application.LoadLevel ("Menu_Main_01");
			}
		}

		// Values outside 1 and 2, as the hover script may write, fall back to 1, the return entry.
		if (selector > 2 || selector < 1) {
			selector = 1;
		}
	}
	public void noClick ()
	{
		Application.LoadLevel ("Menu_Main_01");
	}
	public void yesClick ()
	{
		Application.LoadLevel ("Menu_EraseData_01");
	}
}

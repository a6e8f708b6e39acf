/*
 * Shows the five stored maximum scores and the deadGrandmas count, read from GameControl.control
 * at start. Jump, "tomato" or the goBack handler returns to Menu_Main_01.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuScore : MonoBehaviour
{
	
	public Text max1;
	public Text max2;
	public Text max3;
	public Text max4;
	public Text max5;
	public Text dead;
	public GameObject cover;
	int maxScore1;
	int maxScore2;
	int maxScore3;
	int maxScore4;
	int maxScore5;
	int deadGrandmas;

	int count;

	public Image fader;
	public float faderAlpha = 0;

	void Start ()
	{
		deadGrandmas = GameControl.control.deadGrandmas;
		// A count of 0 keeps cover visible and shows "?"; any other count hides cover and prints
		// the number.
		if (deadGrandmas != 0) {
			cover.gameObject.SetActive (false);
			dead.text = "" + deadGrandmas;
		} else {
			dead.text = "?";
		}
		maxScore1 = GameControl.control.maxScore1;
		maxScore2 = GameControl.control.maxScore2;
		maxScore3 = GameControl.control.maxScore3;
		maxScore4 = GameControl.control.maxScore4;
		maxScore5 = GameControl.control.maxScore5;
		max1.text = "" + maxScore1;
		max2.text = "" + maxScore2;
		max3.text = "" + maxScore3;
		max4.text = "" + maxScore4;
		max5.text = "" + maxScore5;
	}

	void Update ()
	{

		if (count >= 0) {
			count++;
		}
		// count rises once per frame, so back input is ignored for the first 21 frames after
		// loading.
		if (count > 20 && Input.GetButtonDown ("Jump")) {
			Application.LoadLevel ("Menu_Main_01");
		}
		if (count > 20 && Input.GetButtonDown ("tomato")) {
			Application.LoadLevel ("Menu_Main_01");
		}
	}

	public void goBack ()
	{
		Application.LoadLevel ("Menu_Main_01");
	}

}

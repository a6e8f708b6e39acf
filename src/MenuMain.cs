/*
 * Runs the main menu's five entries for keyboard, gamepad or mouse. Update shows the highlight
 * object for the current selector, moves it with the vertical axis, and loads the chosen entry's
 * scene on a Jump or "tomato" press. The public handlers send mouse clicks to the same places. The
 * saved-game flag read in Start decides whether new game asks for confirmation first, and whether
 * continue loads a save or the intro.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuMain : MonoBehaviour
{
	
	public GameObject newGame;
	public GameObject cont;
	public GameObject options;
	public GameObject score;
	public GameObject quit;
	public Button butt1;
	public Button butt2;
	public Button butt3;
	public Button butt4;
	public Button butt5;

	public GameObject title;
	bool titleDir;
	int angle;

	bool savedGame;
	public int selector = 1;
	int counter;

	void Start ()
	{
		// With a save present the cursor starts on entry 2 instead of 1.
		savedGame = GameControl.control.savedGame;
		if (savedGame) {
			selector = 2;
		}
	}

	void Update ()
	{
		if (selector == 1) {
			newGame.gameObject.SetActive(true);
			cont.gameObject.SetActive (false);
			options.gameObject.SetActive (false);
			score.gameObject.SetActive (false);
			quit.gameObject.SetActive (false);
		} else if (selector == 2) {
			newGame.gameObject.SetActive(false);
			cont.gameObject.SetActive (true);
			options.gameObject.SetActive (false);
			score.gameObject.SetActive (false);
			quit.gameObject.SetActive (false);
		} else if (selector == 3) {
			newGame.gameObject.SetActive(false);
			cont.gameObject.SetActive (false);
			options.gameObject.SetActive (true);
			score.gameObject.SetActive (false);
			quit.gameObject.SetActive (false);
		} else if (selector == 4) {
			newGame.gameObject.SetActive(false);
			cont.gameObject.SetActive (false);
			options.gameObject.SetActive (false);
			score.gameObject.SetActive (true);
			quit.gameObject.SetActive (false);
		} else if (selector == 5) {
			newGame.gameObject.SetActive(false);
			cont.gameObject.SetActive (false);
			options.gameObject.SetActive (false);
			score.gameObject.SetActive (false);
			quit.gameObject.SetActive (true);
		} else if (selector < 1) {
			selector = 1;
		} else {
			selector = 5;
		}


		// Negative vertical input moves down the list. A move needs counter above 10 and zeroes
		// it, so holding the stick steps once every 11 fixed updates.
		if (selector < 5 && Input.GetAxis ("Vertical") < 0f && counter > 10) {
			selector = selector + 1;
			counter = 0;
		}
		if (selector > 1 && Input.GetAxis ("Vertical") > 0f && counter > 10) {
			selector = selector - 1;
			counter = 0;
		}



		if (selector == 1) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				if (savedGame) {
					Application.LoadLevel ("Menu_Sure_01");
				} 	else {
					Application.LoadLevel ("Intro_Scene_01");
				}
			}

		}

		if (selector == 2) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				if (savedGame) {
					Application.LoadLevel ("Menu_Loading_01");
				} else {
					Application.LoadLevel ("Intro_Scene_01");
				}
			}
		}


		if (selector == 3) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				Application.LoadLevel ("Menu_Options_01");
			}
		}

		if (selector == 4) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				Application.LoadLevel ("Menu_Score_01");
			}
		}
		if (selector == 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				Application.Quit ();
			}
		}
	}

	/// <summary>
	/// Besides pacing input, rocks the title: for angle 0 to 10 it turns by angle*deltaTime/2
	/// degrees, then flips direction. One swing totals 55*deltaTime/2, which is 0.55 degrees at a
	/// 0.02 s step, and the next swing turns it back by the same amount.
	/// </summary>
	void FixedUpdate(){

		if (counter < 100) {
			counter++;
		}

		if (titleDir && angle < 11) 
		{
			title.transform.Rotate (Vector3.back * angle * Time.deltaTime / 2);
			angle = angle + 1;
		} else if (!titleDir && angle < 11) 
		{
			title.transform.Rotate (Vector3.forward * angle * Time.deltaTime / 2);
			angle = angle + 1;
		} 
		if (angle >= 11) {
			titleDir = !titleDir;
			angle = 0;
		}
	}
	public void newGameX ()
	{
		if (savedGame) {
			Application.LoadLevel ("Menu_Sure_01");
		} else {
			Application.LoadLevel ("Intro_Scene_01");
		}
	}
	public void contX ()
	{
		if (savedGame) {
			Application.LoadLevel ("Menu_Loading_01");
		} else {
			Application.LoadLevel ("Intro_Scene_01");
		}
	}
	public void optionsX ()
	{
		Application.LoadLevel ("Menu_Options_01");
	}
	public void scoresX ()
	{
		Application.LoadLevel ("Menu_Score_01");
	}
	public void quitX ()
	{
		Application.Quit ();
	}
}

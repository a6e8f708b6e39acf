/*
 * Plays a scripted scene whose dialogue branches on the bell state read from GameControl in Start:
 * the girl walks in from the left, the player steps through lines of text, then she walks back out
 * while the screen fades to black and the beach level loads. FixedUpdate drives the walking and
 * the final load, while Update advances the dialogue and applies the fade. The two share order as
 * the step number (0 walk-in, 1 and up the current line, 42 walk-out, 43 wait before loading) and
 * count as a frame timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cutscene_Church : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject priest;
	public GameObject panel;
	public Text person;
	/// <summary>
	/// Update frames since the last step change. It gates each line advance and the 100-frame wait
	/// before loading, and stops rising at 501.
	/// </summary>
	int count;
	public Text saying;
	public Text saying2;
	public Text saying3;
	public Text saying4;
	public Text saying5;
	public Text saying6;
	public Text saying7;
	public Text saying8;
	public Text saying9;
	public Text saying10;
	public Text saying11;
	public Text saying12;
	public Text saying13;
	public Text saying14;
	public Text saying15;
	public Text saying16;
	public Text saying17;
	public Text saying18;
	public Text saying19;
	public Text saying20;
	public Image fader;
	public float faderAlpha;
	/// <summary>
	/// Y of the girl at scene start, reused so that walking changes only x.
	/// </summary>
	float girlheight;
	public Vector3 savePos;
	int order;
	/// <summary>
	/// Copy of GameControl.control.bellHave taken in Start. It picks the dialogue branch for the
	/// whole scene and does not follow later writes to the shared value.
	/// </summary>
	int bell;

	//set the character off screen, await dial
	float girlwalk = -200;

	// Use this for initialization
	void Start () {

		bell = GameControl.control.bellHave;
		girlheight = girl.gameObject.transform.position.y;
	
	}
	
	// Update is called once per frame
	void Update () {

		// Once the walk-out begins, the alpha raised in FixedUpdate is applied here each frame as
		// a black overlay.
		if (order > 40) {

			fader.color = new Color (0, 0, 0, faderAlpha);

		}

		// The timer runs only after the walk-in ends, so no line can be skipped before the first
		// one is shown.
		if(order >= 1 && count <= 500) {
			
			count++;

		}

		//0 bell
		//1 holding bell
		//2 bell given

		if (bell == 0) {

			// Each step needs count >= 5 and sets count back to 0 when it advances. GetButtonDown
			// stays true for the whole frame, so without the reset the same press would also pass
			// the next block below and skip lines. The gate also forces at least five frames
			// between advances.
			if (order == 1 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Priest:";
					saying.gameObject.SetActive (false);
					saying2.gameObject.SetActive (true);
					order = 2;
					count = 0;

				}

			}

			if (order == 2 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					saying2.gameObject.SetActive (false);
					saying3.gameObject.SetActive (true);
					order = 3;
					count = 0;

				}

			}

			if (order == 3 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					saying3.gameObject.SetActive (false);
					saying4.gameObject.SetActive (true);
					order = 4;
					count = 0;

				}

			}

			if (order == 4 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					// The smiling girl sprite turns on with this line, and nothing here turns it
					// off again.
					person.text = "Zissi:";
					girlsmile.gameObject.SetActive (true);
					saying4.gameObject.SetActive (false);
					saying5.gameObject.SetActive (true);
					order = 5;
					count = 0;

				}

			}

			if (order == 5 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					saying5.gameObject.SetActive (false);
					saying6.gameObject.SetActive (true);
					order = 6;
					count = 0;

				}

			}

			if (order == 6 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Priest:";
					saying6.gameObject.SetActive (false);
					saying7.gameObject.SetActive (true);
					order = 7;
					count = 0;

				}

			}

			if (order == 7 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					// Last line: clearing the speaker and jumping to 42 hands control to
					// FixedUpdate for the walk-out.
					person.text = "";
					saying7.gameObject.SetActive (false);
					order = 42;
					count = 0;

				}

			}

		
		}

		// This branch opens on saying8, which FixedUpdate swaps in at the end of the walk-in.
		if (bell == 1) {

			if (order == 1 && count >= 5) {

			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Priest:";
				saying8.gameObject.SetActive (false);
				saying9.gameObject.SetActive (true);
					order = 2;
						count = 0;

				}

			}

			if (order == 2 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

				saying9.gameObject.SetActive (false);
				saying10.gameObject.SetActive (true);
					order = 3;
						count = 0;

				}

			}

			if (order == 3 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Zissi:";
				saying10.gameObject.SetActive (false);
				saying11.gameObject.SetActive (true);
					order = 4;
						count = 0;

				}

			}

			if (order == 4 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Priest:";
				saying11.gameObject.SetActive (false);
				saying12.gameObject.SetActive (true);
					order = 5;
						count = 0;

				}

			}

			if (order == 5 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

				saying12.gameObject.SetActive (false);
				saying13.gameObject.SetActive (true);
					order = 6;
						count = 0;

				}

			}

			if (order == 6 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Zissi:";
				saying13.gameObject.SetActive (false);
				saying14.gameObject.SetActive (true);
					order = 7;
						count = 0;

				}

			}

			if (order == 7 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Priest:";
				saying14.gameObject.SetActive (false);
				saying15.gameObject.SetActive (true);
					order = 8;
						count = 0;

				}

			}
			if (order == 8 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Zissi:";
				saying15.gameObject.SetActive (false);
				saying16.gameObject.SetActive (true);
					order = 9;
						count = 0;

				}

			}
			if (order == 9 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Priest:";
				saying16.gameObject.SetActive (false);
				saying17.gameObject.SetActive (true);
					// Writes the new bell state to GameControl while the local bell stays 1, so
					// this conversation finishes in the same branch. A later run of Start would
					// pick the bell >= 2 branch.
					GameControl.control.bellHave = 2;
					order = 10;
						count = 0;

				}

			}

			if (order == 10 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "";
					saying17.gameObject.SetActive (false);
					order = 42;
					count = 0;

				}

			}

		}

		// Handles bellHave 2 and any higher value, opening on saying18 with the priest speaking.
		if (bell >= 2) {

			if (order == 1 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

				saying18.gameObject.SetActive (false);
				saying19.gameObject.SetActive (true);
					order = 2;
						count = 0;

				}

			}

			if (order == 2 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "Zissi:";
				saying19.gameObject.SetActive (false);
				saying20.gameObject.SetActive (true);
					order = 3;
						count = 0;

				}

			}

			if (order == 3 && count >= 5) {

				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {

					person.text = "";
					saying20.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}

			}
		}
	}

	void FixedUpdate() {

		// Walk-in: x rises by 20 per physics step from -200. The step that places her at 240
		// raises girlwalk to 260, so the check below fires in that same step and she stops at x
		// 240.
		if (girlwalk <= 250 && order == 0) {

			girl.transform.position = new Vector2 (girlwalk, girlheight);
			girlwalk += 20;

		}

		if (girlwalk >= 250 && order == 0) {

			// Shows the speaker label and swaps the default first line for the branch's opening
			// line. With bell 0, saying is left as the opening line.
			person.gameObject.SetActive (true);

				if (bell == 1) {

					saying.gameObject.SetActive (false);
					saying8.gameObject.SetActive (true);

				}

				if (bell >= 2) {

					person.text = "Priest:";
					saying.gameObject.SetActive (false);
					saying18.gameObject.SetActive (true);

				}

				order = 1;

		}

		// Walk-out: x falls by 15 per step from 260. The last placement is at -190, which leaves
		// girlwalk at -205.
		if (order == 42 && girlwalk >= -200) {

			girl.transform.position = new Vector2 (girlwalk, girlheight);
			girlwalk -= 15;

		}

		if (order == 42 && girlwalk < -200) {

			// Resetting count here makes the load wait a fresh 100 Update frames after she leaves
			// the screen.
			order = 43;
			count = 0;

		}

		if (order == 43 && count >= 100) {

			// Sets the character position in GameControl, then loads the beach level.
			GameControl.control.charX = -56.198f;
			GameControl.control.charY = 7.71f;
			GameControl.control.charZ = 165.99f;

			Application.LoadLevel ("BeachLevelTry08");

		}

		// The fade starts once girlwalk is 0 or less, on the 18th walk-out step (260 - 18 * 15 =
		// -10). It then rises 0.05 per step, reaching 1 after 20 steps, and keeps running through
		// order 43.
		if (order > 40 && girlwalk <= 0) {

			faderAlpha += .05f;
		}
	}

}

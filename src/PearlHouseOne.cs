/*
 * Plays a scripted scene: the girl slides in from the left, a dialogue runs one line per button
 * press, then she slides back out while the screen fades and another level is loaded. FixedUpdate
 * drives the walks and the start and end of the scene, and Update drives the dialogue. The two
 * share the order stage number and the count frame counter. Each press of Jump or tomato hides the
 * current Text and shows the next one. A random pick made in Start chooses one of seven middle
 * exchanges.
 */
using UnityEngine;
using UnityEngine.UI;
public class PearlHouseOne : MonoBehaviour {
	public GameObject girl; 
	public GameObject girlsmile;
	public GameObject hintguy;
	public GameObject panel;
	public Text person;
	/// <summary>
	/// Frames since the last stage change. Update raises it and stops at 501, and every dialogue
	/// stage waits for at least 5 before it accepts a press.
	/// </summary>
	private int count;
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
	public Text saying21;
	public Text saying22;
	public Text saying23;
	public Text saying24;
	public Text saying25;
	public Image fader;
	/// <summary>
	/// Raised by 0.05 per physics step once the exit fade starts. It is pushed onto fader only
	/// after order passes 40, so the fader keeps its own colour until then.
	/// </summary>
	public float faderAlpha;
	/// <summary>
	/// Current x of the girl in both walks. It starts at -200 and ends the walk in at 260, with 240
	/// as the last drawn position. The walk out stops once it drops below -200.
	/// </summary>
	private float girlwalk = -200f;
	private float girlheight;
	/// <summary>
	/// Scene stage: 0 is the walk in, 1 to 41 are dialogue lines, 42 is the walk out and 43 is the
	/// wait before loading. Values 7 to 37 are never used, because every branch jumps from its last
	/// line to 38.
	/// </summary>
	private int order;
	/// <summary>
	/// Random.Range with ints excludes the upper bound, so this is 0 to 6, one value per branch
	/// below.
	/// </summary>
	private int whatSay;
// Use this for initialization
	void Start () {
		whatSay = Random.Range(0, 7);
		// Stored so that both walks move only along x and keep the placed height.
		girlheight = girl.gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		if (order > 40) {
			fader.color = new Color(0, 0, 0, faderAlpha);
		}
		// count only runs after the walk in. The cap stops it from climbing without end while a
		// line waits for input.
		if (order >= 1 && count <= 500) {
			count++;
		}
		// Stages are tested one after another in a single call, so after a press moves order to 2
		// the next test would see the same press. Resetting count to 0 and requiring 5 frames
		// stops one press from running through several lines.
		if (order == 1 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
				person.text = "Zissi:";
				// The smiling image is shown only for the girl's first line and is hidden again at
				// the next.
				girlsmile.gameObject.SetActive(true);
				// saying is expected to be visible from the start. The speaker label itself is
				// switched on by FixedUpdate when the walk in ends.
				saying.gameObject.SetActive (false);
				saying2.gameObject.SetActive (true);
				order = 2;
				count = 0;
			}
		}
		if (order == 2 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
				person.text = "Explorer:";
				girlsmile.gameObject.SetActive(false);
				saying2.gameObject.SetActive (false);
				saying3.gameObject.SetActive (true);
				order = 3;
				count = 0;
			}
		}
		if (order == 3 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
				saying3.gameObject.SetActive (false);
				saying4.gameObject.SetActive (true);
				order = 4;
				count = 0;
			}
		}	

		// Each whatSay branch handles stage 4 onward with its own two or three lines and then
		// jumps to 38. The pairs are 0: saying5-6, 1: 8-9, 2: 10-12, 3: 13-14, 4: 15-16, 5: 17-19
		// and 6: 20-22. Branch 0 leaves the label as stage 2 set it, and the others set the same
		// text again.
		if (whatSay == 0) {
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying4.gameObject.SetActive (false);
					saying5.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying5.gameObject.SetActive (false);
					saying6.gameObject.SetActive (true);
					order = 38;
					count = 0;
				}
			}
		}
		if (whatSay == 1) {
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Explorer:";
					saying4.gameObject.SetActive (false);
					saying8.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying8.gameObject.SetActive (false);
					saying9.gameObject.SetActive (true);
					order = 38;
					count = 0;
				}
			}
		}
		if (whatSay == 2) {
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Explorer:";
					saying4.gameObject.SetActive (false);
					saying10.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying10.gameObject.SetActive (false);
					saying11.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying11.gameObject.SetActive (false);
					saying12.gameObject.SetActive (true);
					order = 38;
					count = 0;
				}
			}
		}
		if (whatSay == 3) {
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Explorer:";
					saying4.gameObject.SetActive (false);
					saying13.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying13.gameObject.SetActive (false);
					saying14.gameObject.SetActive (true);
					order = 38;
					count = 0;
				}
			}
		}
		if (whatSay == 4) {
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Explorer:";
					saying4.gameObject.SetActive (false);
					saying15.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 38;
					count = 0;
				}
			}
		}
		if (whatSay == 5) {
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Explorer:";
					saying4.gameObject.SetActive (false);
					saying17.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying17.gameObject.SetActive (false);
					saying18.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying18.gameObject.SetActive (false);
					saying19.gameObject.SetActive (true);
					order = 38;
					count = 0;
				}
			}
		}
		if (whatSay == 6) {
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Explorer:";
					saying4.gameObject.SetActive (false);
					saying20.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying20.gameObject.SetActive (false);
					saying21.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
					saying21.gameObject.SetActive (false);
					saying22.gameObject.SetActive (true);
					order = 38;
					count = 0;
				}
			}
		}
		// Only one branch's last line is visible, but all seven are hidden, so this stage needs no
		// check of whatSay.
		if (order == 38 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
				person.text = "Zissi:";
				saying6.gameObject.SetActive (false);
				saying9.gameObject.SetActive (false);
				saying12.gameObject.SetActive (false);
				saying14.gameObject.SetActive (false);
				saying16.gameObject.SetActive (false);
				saying19.gameObject.SetActive (false);
				saying22.gameObject.SetActive (false);
				saying7.gameObject.SetActive (true);
				order = 39;
				count = 0;
			}
		}
		if (order == 39 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
				saying7.gameObject.SetActive (false);
				saying23.gameObject.SetActive (true);
				order = 40;
				count = 0;
			}
		}
		if (order == 40 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
				person.text = "Explorer:";
				saying23.gameObject.SetActive (false);
				saying24.gameObject.SetActive (true);
				order = 41;
				count = 0;
			}
		}
		if (order == 41 && count >= 5) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown("tomato")) {
				// Clears the dialogue box and hands control to FixedUpdate, which runs the walk
				// out while order is 42.
				person.text = "";
				saying24.gameObject.SetActive (false);
				order = 42;
				count = 0;
			}
		}
	}
	void FixedUpdate () {
		// Walk in at 20 units per physics step from -200. The move to 240 leaves girlwalk at 260,
		// so the check below fires in the same call after 23 moves.
		if (girlwalk <= 250 && order == 0) {
			// Assigning a Vector2 to position sets z to 0.
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk = girlwalk + 20f;
		}
		if (girlwalk >= 250f && order == 0) {
			person.gameObject.SetActive(true);
			order = 1;
		}
		// Walk out at 15 units per step back from 260. After 31 steps girlwalk is -205 (260 -
		// 465), and the scene moves to 43.
		if (order == 42 && girlwalk >= -200f) {
			girl.transform.position = new Vector2(girlwalk, girlheight);
			girlwalk = girlwalk - 15f;
		}
		if (order == 42 && girlwalk < -200f) {
			order = 43;
			// Reset so the wait below counts frames from the end of the walk out. Update keeps
			// raising count because order is above 1.
			count = 0;
		}
		// After about 100 rendered frames, the spawn point for the next level is stored and the
		// level is loaded.
		if (order == 43 && count >= 100) {
			GameControl.control.charX = -36.824f;
			GameControl.control.charY = 52.583f;
			GameControl.control.charZ = 46.650f;
			Application.LoadLevel ("BeachLevelTry08");
		}
		// On the way out, girlwalk first reaches 0 or less after 18 steps (260 - 270 = -10). At
		// 0.05 per step, the alpha then grows by 1 over 20 steps. At stage 41 girlwalk is still
		// 260, so no fade happens yet.
		if (order > 40f && girlwalk <= 0) {
			faderAlpha = faderAlpha + .05f;
		}
	}
}

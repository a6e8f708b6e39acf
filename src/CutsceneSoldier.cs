/*
 * Plays a dialogue scene: the girl slides in from the left, text lines advance on button presses,
 * then she slides back out under a black fade and the beach scene loads. The saved
 * GameControl.control.mirror value, copied once in Start, picks which chain of text objects plays.
 * FixedUpdate moves the girl, starts the dialogue and loads the next scene. Update reads input and
 * applies the fade colour. The two share the order and count fields as a small state machine.
 */
using UnityEngine;
using UnityEngine.UI;

public class CutsceneSoldier : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject soldier;
	public GameObject panel;
	public Text person;
	/// <summary>
	/// Update frames since the last dialogue advance. It stops growing at 501 and serves both as
	/// the 5-frame wait between presses and as the 100-frame delay before loading.
	/// </summary>
	int count = 0;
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
	/// Alpha of the black fader image. FixedUpdate raises it during the exit, and Update writes it
	/// to the image once order passes 40.
	/// </summary>
	public float faderAlpha = 0f;
	/// <summary>
	/// X position the girl is placed at. It starts at -200, climbs to 260 on the walk-in and falls
	/// below -200 on the walk-out.
	/// </summary>
	float girlwalk = -200f;
	float girlheight;
	/// <summary>
	/// Cutscene state: 0 while walking in, 1 and up for each dialogue line, 42 while walking out,
	/// 43 while waiting to load the next scene.
	/// </summary>
	int order = 0;
	/// <summary>
	/// Copied once in Start, so a write to GameControl.control.mirror during this scene only
	/// changes which branch a later visit takes.
	/// </summary>
	int mirror;

	// Use this for initialization
	void Start () {
		mirror = GameControl.control.mirror;
		// Keeps the girl's starting height so the walks only change x.
		girlheight = girl.gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		// Both exit states, 42 and 43, pass this test, so the fade keeps being applied until the
		// scene changes.
		if (order > 40) {
			fader.color = new Color(0f, 0f, 0f, faderAlpha);
		}


		// The 500 cap stops count from growing without limit while a line waits for input.
		if (order >= 1 && count <= 500) {
			count = count + 1;
		}


		// Each step needs at least 5 frames since the previous advance and resets count to 0, so
		// the checks further down this same Update cannot also fire on one press. The last step
		// clears the label and sets order 42 to start the walk-out. Branch 0 opens on the text
		// already in saying, because FixedUpdate switches nothing for this value.
		if (mirror == 0) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Soldier:";
					saying.gameObject.SetActive (false);
					saying2.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					girlsmile.gameObject.SetActive (true);
					saying2.gameObject.SetActive (false);
					saying3.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying3.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}		
		}

		// Branch 1 runs saying4 through saying7, with the label changing only when the speaker
		// does.
		if (mirror == 1) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Soldier:";
					saying4.gameObject.SetActive (false);
					saying5.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying5.gameObject.SetActive (false);
					saying6.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying6.gameObject.SetActive (false);
					saying7.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}	
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying7.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		// Branch 2 is the longest chain, saying8 through saying17.
		if (mirror == 2) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying8.gameObject.SetActive (false);
					saying9.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Soldier:";
					saying9.gameObject.SetActive (false);
					saying10.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying10.gameObject.SetActive (false);
					saying11.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}			
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Soldier:";
					saying11.gameObject.SetActive (false);
					saying12.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying12.gameObject.SetActive (false);
					saying13.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying13.gameObject.SetActive (false);
					saying14.gameObject.SetActive (true);
					order = 7;
					count = 0;
				}
			}
			if (order == 7 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying14.gameObject.SetActive (false);
					saying15.gameObject.SetActive (true);
					order = 8;
					count = 0;
				}
			}
			if (order == 8 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 9;
					count = 0;
				}
			}
			if (order == 9 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying16.gameObject.SetActive (false);
					saying17.gameObject.SetActive (true);
					// Saving 3 sends later visits into the shared 3/4/5 branch. This run keeps
					// following branch 2, because the local mirror copy is unchanged.
					GameControl.control.mirror = 3;
					order = 10;
					count = 0;
				}
			}
			if (order == 10 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying17.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}	

		// Values 3, 4 and 5 all play the same short exchange, saying18 then saying19, with the
		// smiling face shown on the second line.
		if (mirror == 3 || mirror == 4 || mirror == 5) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					girlsmile.gameObject.SetActive(true);
					saying18.gameObject.SetActive (false);
					saying19.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying19.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		// Branch 6 runs saying20 through saying23, alternating the speaker label on each line.
		if (mirror == 6) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying20.gameObject.SetActive (false);
					saying21.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Soldier:";
					saying21.gameObject.SetActive (false);
					saying22.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying22.gameObject.SetActive (false);
					saying23.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}			
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying23.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
	}

	void FixedUpdate () {
		// Walk-in: each physics step places the girl at girlwalk and then adds 20. From -200 she
		// is placed at -200, -180 … 240 over 23 steps, leaving girlwalk at 260.
		if (girlwalk <= 250f && order == 0) {
			girl.transform.position = new Vector2 (girlwalk, girlheight);
				girlwalk = girlwalk + 20f;
		}
		// This runs in the same step that pushes girlwalk past 250. It reveals the speaker label,
		// swaps the opening text for the one chosen by mirror, and sets order 1 so neither walk-in
		// test fires again.
		if (girlwalk >= 250f && order == 0) {
			person.gameObject.SetActive (true);
			if (mirror == 1) {
				saying.gameObject.SetActive (false);
				saying4.gameObject.SetActive (true);
			}
			if (mirror == 2) {
				person.text = "Soldier:";
				saying.gameObject.SetActive (false);
				saying8.gameObject.SetActive (true);
			}
			if (mirror == 3 || mirror == 4 || mirror == 5) {
				person.text = "Soldier:";
				saying.gameObject.SetActive (false);
				saying18.gameObject.SetActive (true);
			}
			if (mirror == 6) {
				person.text = "Soldier:";
				saying.gameObject.SetActive (false);
				saying20.gameObject.SetActive (true);
			}
			order = 1;
		}
		// Walk-out at 15 per step: from 260 the girl is placed at 260, 245 … -190 over 31 steps.
		// That leaves girlwalk at -205, so the next test switches to order 43 in the same step.
		if (order == 42 && girlwalk >= -200f) {
			girl.transform.position = new Vector2 (girlwalk, girlheight);
			girlwalk = girlwalk - 15f;
		}
		if (order == 42 && girlwalk < -200f) {
			order = 43;
			// Resetting count starts the wait, which Update then counts in frames.
			count = 0;
		}
		// After 100 Update frames in state 43, this stores the spawn position for the beach scene
		// in GameControl and loads that scene.
		if (order == 43 && count >= 100) {
			GameControl.control.charX = -79.984f;
			GameControl.control.charY = 4.246f;
			GameControl.control.charZ = 3.08f;
			Application.LoadLevel("BeachLevelTry08");
		}
		// The fade starts once girlwalk is at or below 0, first at -10 after 18 walk-out steps. At
		// 0.05 per step, alpha reaches 1 after 20 steps and keeps rising through state 43.
		if (order > 40 && girlwalk <= 0) {
			faderAlpha = faderAlpha + 0.05f;
		}
	}

}

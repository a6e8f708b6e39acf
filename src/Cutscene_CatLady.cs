/*
 * Plays the conversation with the cat lady: the girl slides in, text lines advance on button
 * presses, then she slides out under a black fade and the beach scene loads with a fixed spawn
 * position. The saved GameControl.control.kitten value, copied once in Start, selects which chain
 * plays. When that value is 4, the cat and the smiling lady are also shown from the start. Some
 * chains write a new kitten value back so the next visit plays a different chain. FixedUpdate
 * handles movement, the dialogue start and the scene load. Update handles input and the fade
 * colour, and both share order and count.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cutscene_CatLady : MonoBehaviour {

	public GameObject girl;
	public GameObject girlsmile;
	public GameObject catLady;
	public GameObject catLadySmile;
	public GameObject cat;
	public GameObject panel;
	public Text person;
	/// <summary>
	/// Update frames since the last advance, frozen at 501. It doubles as the 5-frame guard between
	/// presses and the 100-frame wait before loading.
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
	/// Alpha of the black fader. FixedUpdate raises it during the exit, and Update copies it to the
	/// image while order is above 40.
	/// </summary>
	public float faderAlpha = 0f;
	/// <summary>
	/// X position of the girl: -200 off-screen, 260 after the walk-in, below -200 after the
	/// walk-out.
	/// </summary>
	float girlwalk = -200f;
	float girlheight;
	float ladywalk;
	float ladyheight;
	public Vector3 savePos;
	/// <summary>
	/// State: 0 walking in, 1 and up for dialogue lines, 42 walking out, 43 waiting to load.
	/// </summary>
	int order = 0;
	/// <summary>
	/// Local copy read once in Start. Writes to GameControl.control.kitten during the scene affect
	/// only later visits.
	/// </summary>
	int kitten;

	// Use this for initialization
	void Start () {
		kitten = GameControl.control.kitten;
		girlheight = girl.gameObject.transform.position.y;
		// With kitten at 4, the cat and the lady's smiling face are on from the first frame.
		// Branch 3 turns on the same objects only at its first advance.
		if (kitten == 4) {
			cat.gameObject.SetActive (true);
			catLadySmile.gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Covers both exit states, 42 and 43, so the fade is applied until the scene unloads.
		if (order > 40) {
			fader.color = new Color(0f, 0f, 0f, faderAlpha);
		}


		// The cap keeps count bounded while a line waits for a press.
		if (order >= 1 && count <= 500) {
			count = count + 1;
		}


		// Branch 0 opens on the text in saying, left untouched by FixedUpdate. Each advance needs
		// 5 frames since the last and resets count to 0, so the checks further down this Update
		// cannot chain on the same press.
		if (kitten == 0) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Lady:";
					saying.gameObject.SetActive (false);
					saying2.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					girlsmile.gameObject.SetActive(true);
					person.text = "Zissi:";
					saying2.gameObject.SetActive (false);
					saying3.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Lady:";
					saying3.gameObject.SetActive (false);
					saying4.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying4.gameObject.SetActive (false);
					saying5.gameObject.SetActive (true);
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					// The smiling face turned on at step 2 is hidden again here for the rest of
					// this chain.
					girlsmile.gameObject.SetActive(false);
					saying5.gameObject.SetActive (false);
					saying6.gameObject.SetActive (true);
					order = 6;
					count = 0;
				}
			}
			if (order == 6 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying6.gameObject.SetActive (false);
					saying7.gameObject.SetActive (true);
					order = 7;
					count = 0;
				}
			}
			if (order == 7 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Lady:";
					saying7.gameObject.SetActive (false);
					saying8.gameObject.SetActive (true);
					order = 8;
					count = 0;
				}
			}
			if (order == 8 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying8.gameObject.SetActive (false);
					saying9.gameObject.SetActive (true);
					// Saving 1 makes the next visit open on saying10 through the kitten 1 branch.
					// This run stays in branch 0, because the local copy is unchanged.
					GameControl.control.kitten = 1;
					order = 9;
					count = 0;
				}
			}
			if (order == 9 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying9.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
	
		// Branch 1, saying10 through saying13, saves nothing, so it plays again on each visit
		// while kitten stays 1.
		if (kitten == 1) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying10.gameObject.SetActive (false);
					saying11.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Lady:";
					saying11.gameObject.SetActive (false);
					saying12.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying12.gameObject.SetActive (false);
					saying13.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying13.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		if (kitten == 2) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Lady:";
					// The lady smiles for this one line only; the next step hides the face again.
					catLadySmile.gameObject.SetActive (true);
					saying14.gameObject.SetActive (false);
					saying15.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					catLadySmile.gameObject.SetActive (false);
					saying15.gameObject.SetActive (false);
					saying16.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying16.gameObject.SetActive (false);
					saying17.gameObject.SetActive (true);
					// Branch 2 also saves 1, so the visit after it plays branch 1.
					GameControl.control.kitten = 1;
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying17.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		if (kitten == 3) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Lady:";
					// Branch 3 is where the cat and the smiling lady first appear.
					cat.gameObject.SetActive (true);
					catLadySmile.gameObject.SetActive (true);
					saying18.gameObject.SetActive (false);
					saying19.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying19.gameObject.SetActive (false);
					saying20.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					saying20.gameObject.SetActive (false);
					saying21.gameObject.SetActive (true);
					order = 4;
					count = 0;
				}
			}
			if (order == 4 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying21.gameObject.SetActive (false);
					saying22.gameObject.SetActive (true);
					// Saving 4 makes later visits start with the cat and smile already shown by
					// Start, and play saying23 through saying25.
					GameControl.control.kitten = 4;
					order = 5;
					count = 0;
				}
			}
			if (order == 5 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying22.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}

		if (kitten == 4) {
			if (order == 1 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Lady:";
					saying23.gameObject.SetActive (false);
					saying24.gameObject.SetActive (true);
					order = 2;
					count = 0;
				}
			}
			if (order == 2 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "Zissi:";
					saying24.gameObject.SetActive (false);
					saying25.gameObject.SetActive (true);
					order = 3;
					count = 0;
				}
			}
			if (order == 3 && count >= 5) {
				if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato")) {
					person.text = "";
					saying25.gameObject.SetActive (false);
					order = 42;
					count = 0;
				}
			}
		}
	}

	void FixedUpdate () {
		// Walk-in: each physics step places the girl and then adds 20. She is placed at -200, -180
		// … 240 over 23 steps, ending with girlwalk at 260.
		if (girlwalk <= 250f && order == 0) {
			girl.transform.position = new Vector2 (girlwalk, girlheight);
				girlwalk = girlwalk + 20f;
		}
		// This runs in the step that passes 250. It shows the label, replaces saying with the
		// opening line for kitten 1 to 4, and sets order 1 so the walk-in stops.
		if (girlwalk >= 250f && order == 0) {
			person.gameObject.SetActive (true);
			if (kitten == 1) {
				person.text = "Lady:";
				saying.gameObject.SetActive (false);
				saying10.gameObject.SetActive (true);
			}
			if (kitten == 2) {
				person.text = "Zissi:";
				saying.gameObject.SetActive (false);
				saying14.gameObject.SetActive (true);
			}
			if (kitten == 3) {
				person.text = "Zissi:";
				saying.gameObject.SetActive (false);
				saying18.gameObject.SetActive (true);
			}
			if (kitten == 4) {
				person.text = "Zissi:";
				saying.gameObject.SetActive (false);
				saying23.gameObject.SetActive (true);
			}
			order = 1;
		}
		// Walk-out: positions 260, 245 … -190 over 31 steps. The last step leaves girlwalk at
		// -205, which moves to state 43 right away.
		if (order == 42 && girlwalk >= -200f) {
			girl.transform.position = new Vector2 (girlwalk, girlheight);
			girlwalk = girlwalk - 15f;
		}
		if (order == 42 && girlwalk < -200f) {
			order = 43;
			// Count restarts here, so the load waits 100 Update frames from this point.
			count = 0;
		}
		// This stores the beach scene's spawn coordinates in GameControl before loading that
		// scene.
		if (order == 43 && count >= 100) {
			GameControl.control.charX = -8.15f;
			GameControl.control.charY = 0.705f;
			GameControl.control.charZ = 12.81f;
			Application.LoadLevel("BeachLevelTry08");
		}
		// The fade starts when girlwalk first reaches -10, 18 steps into the walk-out. At 0.05 per
		// step, alpha reaches 1 after 20 steps.
		if (order > 40 && girlwalk <= 0) {
			faderAlpha = faderAlpha + 0.05f;
		}
	}

}

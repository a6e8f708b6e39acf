/*
 * Runs a scripted meeting with the princess: a character walks in, a dialogue advances one line
 * per button press, then the character walks out, the screen fades and the beach level loads.
 * FixedUpdate moves the character and sets up the first line on arrival, while Update reads input
 * and swaps which Text object is active; they share order as the phase counter and count as a
 * frame timer. The branch is chosen from GameControl.control.mirror, copied once in Start: 0, 1–2,
 * 3–4, 5 or 6. Branch 0 writes 1 and branch 5 writes 6 back, and mirrorObj is shown from the start
 * when mirror is 6 or more, or partway through branch 5.
 */
using UnityEngine;
using UnityEngine.UI;

public class CutscenePrincess : MonoBehaviour {
	
	public	GameObject	girl;
	public	GameObject	girlsmile;
	public	GameObject	princess;
	public	GameObject	mirrorObj;
	public	GameObject	panel;
	public	Text	person;
	/// <summary>
	/// Reset to 0 on every advance so each line stays up at least five frames; it also times the
	/// 100-frame wait before loading.
	/// </summary>
	int	count;//to prevent the words from changing too quickly 
	public	Text	saying;//text for main character
	public	Text	saying2;//line one
	public	Text	saying3;//line two
	public	Text	saying4;//line three
	public	Text	saying5;//line four
	public	Text	saying6;//girls line
	public	Text	saying7;//etc etc with these lines
	public	Text	saying8;
	public	Text	saying9;
	public	Text	saying10;
	public	Text	saying11;
	public	Text	saying12;
	public	Text	saying13;
	public	Text	saying14;
	public	Text	saying15;
	public	Text	saying16;
	public	Text	saying17;
	public	Text	saying18;
	public	Text	saying19;
	public	Text	saying20;
	public	Text	saying21;
	public	Text	saying22;
	public	Text	saying23;
	public	Text	saying24;
	public	Text	saying25;
	public	Image	fader;
	public	float	faderAlpha;
	/// <summary>
	/// X position of the walking character, starting at -200; it moves +20 per physics tick
	/// entering and -15 per tick leaving.
	/// </summary>
	float		girlwalk = -200f;
	/// <summary>
	/// Y read once in Start so walking changes only X.
	/// </summary>
	float		girlheight;
	float		prinwalk;
	float		prinheight;
	/// <summary>
	/// 0 while walking in, 1 and up per dialogue line, 42 while walking out, 43 while waiting to
	/// load; values above 40 enable the fade.
	/// </summary>
	int			order;
	/// <summary>
	/// Local copy from Start; values written to GameControl.control.mirror during this scene do not
	/// switch the running branch.
	/// </summary>
	int			mirror;
	
	// Use this for initialization
	void Start () {
		mirror = GameControl.control.mirror;
		girlheight = girl.gameObject.transform.position.y;
		// For mirror 6 or more the object is visible from the start; branch 5 instead reveals it
		// mid-dialogue.
		if ( mirror >= 6) {
		mirrorObj.gameObject.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( order > 40 ) {
			// Only pushed while leaving; FixedUpdate raises faderAlpha.
			fader.color = new Color (0f, 0f, 0f, faderAlpha);
		}
		
		//as long as order is 1 or more and count is not above 500 count goes up every frame and is used when scrolling through screen texts.
		//count << 5 stops player from scrolling through texts too quickly
		if ( order >= 1 && count <= 500 ) {
			// Stops at 501 so it cannot keep growing while waiting for input.
			count++;
		}

		//mirror 0 = first meeting - princess
		if ( mirror == 0 ) {
			// No arrival block in FixedUpdate handles mirror 0, so the default saying stays up as
			// the first line.
			if ( order == 1 && count >= 5 ) {
				// A fresh press is needed, and the count reset below keeps later if-blocks in this
				// frame from also advancing on the same press.
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying.gameObject.SetActive ( false );
					saying2.gameObject.SetActive ( true );
					order = 2;
					count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					// The smiling variant is switched on here, off again at order 6, and on once
					// more at order 8.
					girlsmile.gameObject.SetActive ( true );
					saying2.gameObject.SetActive ( false );
					saying3.gameObject.SetActive ( true );
					order = 3;
					count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying3.gameObject.SetActive ( false );
					saying4.gameObject.SetActive ( true );
					order = 4;
					count = 0;
				}
			}
			if ( order == 4 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					saying4.gameObject.SetActive ( false );
					saying5.gameObject.SetActive ( true );
					order = 5;
					count = 0;
				}
			}
			if ( order == 5 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying5.gameObject.SetActive ( false );
					saying6.gameObject.SetActive ( true );
					order = 6;
					count = 0;
				}
			}
			if ( order == 6 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					girlsmile.gameObject.SetActive ( false );
					saying6.gameObject.SetActive ( false );
					saying7.gameObject.SetActive ( true );
					order = 7;
					count = 0;
				}
			}
			if ( order == 7 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying7.gameObject.SetActive ( false );
					saying8.gameObject.SetActive ( true );
					order = 8;
					count = 0;
				}
			}
			if ( order == 8 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					girlsmile.gameObject.SetActive ( true );
					saying8.gameObject.SetActive ( false );
					saying9.gameObject.SetActive ( true );
					order = 9;
					count = 0;
				}
			}
			if ( order == 9 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying9.gameObject.SetActive ( false );
					saying10.gameObject.SetActive ( true );
					// Stores 1 so the next visit takes the second-meeting branch; the local mirror
					// stays 0 until this scene is loaded again.
					GameControl.control.mirror = 1;
					order = 10;
					count = 0;
				}
			}
			if ( order == 10 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "";
					saying10.gameObject.SetActive ( false );
					// Jumping to 42 ends the dialogue and starts the walk-out in FixedUpdate.
					order = 42;
					count = 0;
				}
			}
		}
		// second time around with princess
		if ( mirror >= 1 && mirror <= 2 ) {
			// Continues from saying11, which FixedUpdate showed with the "Princess:" label on
			// arrival.
			if ( order == 1 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					saying11.gameObject.SetActive ( false );
					saying12.gameObject.SetActive ( true );
					order = 2;
					count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying12.gameObject.SetActive ( false );
					saying13.gameObject.SetActive ( true );
					order = 3;
					count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "";
					saying13.gameObject.SetActive ( false );
					order = 42;
					count = 0;
				}
			}
		}
		
		//meeting with rita
		if ( mirror >= 3 && mirror <= 4) {
			// Continues from saying14, shown on arrival.
			if ( order == 1 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					saying14.gameObject.SetActive ( false );
					saying15.gameObject.SetActive ( true );
					order = 2;
					count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying15.gameObject.SetActive ( false );
					saying16.gameObject.SetActive ( true );
					order = 3;
					count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "";
					saying16.gameObject.SetActive ( false );
					order = 42;
					count = 0;
				}
			}
		}
		
		//rita conversation twist
		if ( mirror == 5 ) {
			if ( order == 1 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					saying17.gameObject.SetActive ( false );
					saying18.gameObject.SetActive ( true );
					order = 2;
					count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Princess:";
					saying18.gameObject.SetActive ( false );
					saying19.gameObject.SetActive ( true );
					order = 3;
					count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					// The label is not changed here or in the next step, so "Princess:" from the
					// step before stays shown.
					mirrorObj.gameObject.SetActive ( true );
					saying19.gameObject.SetActive ( false );
					saying20.gameObject.SetActive ( true );
					order = 4;
					count = 0;
				}
			}
			if ( order == 4 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					saying20.gameObject.SetActive ( false );
					saying21.gameObject.SetActive ( true );
					// Stores 6, so on the next visit Start shows mirrorObj at once and branch 6
					// runs.
					GameControl.control.mirror = 6;
					order = 5;
					count = 0;
				}
			}
			if ( order == 5 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "";
					saying21.gameObject.SetActive ( false );
					order = 42;
					count = 0;
				}
			}
		}
		// second time around with princess
		if ( mirror == 6 ) {
			// Continues from saying22, shown on arrival.
			if ( order == 1 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "Zissi:";
					saying22.gameObject.SetActive ( false );
					saying23.gameObject.SetActive ( true );
					order = 2;
					count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
				if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
					person.text = "";
					saying23.gameObject.SetActive ( false );
					order = 42;
					count = 0;
				}
			}
		}
	}
	
	//physics system
	void FixedUpdate () {

	//code for moving character to planned spot
		if ( girlwalk <= 250 && order == 0 ) {
		// Example: girlwalk steps -200, -180, … 240, giving 23 placements, and ends at 260.
		girl.transform.position = new Vector2 (girlwalk, girlheight);
        girlwalk = girlwalk + 20;
		}
		// Runs in the same tick that pushed girlwalk past 250, so the dialogue starts right after
		// the last placement.
		if ( girlwalk >= 250 && order == 0 ) {
			person.gameObject.SetActive(true);
			if ( mirror >= 1 && mirror <= 2) {
				person.text = "Princess:";
				saying.gameObject.SetActive ( false );
				saying11.gameObject.SetActive ( true );
			}
			if ( mirror >= 3 && mirror <= 4) {
				person.text = "Princess:";
				saying.gameObject.SetActive ( false );
				saying14.gameObject.SetActive ( true );
			}
			if ( mirror == 5 ) {
				person.text = "Princess:";
				saying.gameObject.SetActive ( false );
				saying17.gameObject.SetActive ( true );
			}
			if ( mirror == 6 ) {
				person.text = "Princess:";
				saying.gameObject.SetActive ( false );
				saying22.gameObject.SetActive ( true );
			}
		// Leaving order 0 stops the walk-in and lets Update start counting and reading input.
		order = 1;
		}

	//code to get rid of character when conversation is over
		if ( order == 42 && girlwalk >= -200 ) {
		// Example: from 260 down by 15 the last placement is at -190; the step to -205 ends the
		// walk in that same tick after 31 ticks.
		girl.transform.position = new Vector2 (girlwalk, girlheight);
        girlwalk = girlwalk - 15;
		}
		if ( order == 42 && girlwalk < -200 ) {
		order = 43;
		// Restarts count for the wait; it rises in Update, so this is 100 rendered frames.
		count = 0;
		}
		if ( order == 43 && count >= 100 ) {
			// Stores fixed coordinates in the shared GameControl, then loads the beach level by
			// name.
			GameControl.control.charX = -77.99f;
			GameControl.control.charY = 3.653f;
			GameControl.control.charZ = 10.927f;
			Application.LoadLevel ("BeachLevelTry08");
		}
	//code for fade
		if ( order > 40 && girlwalk <= 0 ) {
		// Starts when girlwalk reaches -10 on the way out and adds 0.05 per tick, reaching full
		// alpha after 20 ticks; girlwalk stays at -205 in order 43, so it keeps rising until the
		// load.
		faderAlpha = faderAlpha + 0.05f;
		}
	}
}

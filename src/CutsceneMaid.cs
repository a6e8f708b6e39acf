/*
 * Runs a scripted conversation scene: a character walks in from the left, a dialogue advances one
 * line per button press, then the character walks back out, the screen fades and the beach level
 * loads. FixedUpdate moves the character and switches phases, while Update reads input and swaps
 * which Text object is active. The two methods share order as the phase counter and count as a
 * frame timer, and nothing in Update advances until the walk-in has set order to 1. The dialogue
 * branch is picked from GameControl.control.mirror, copied once in Start, and the mirror 3 branch
 * writes a new value back there for later visits.
 */
using UnityEngine;
using UnityEngine.UI;

public class CutsceneMaid : MonoBehaviour {

	public	GameObject	girl;
	public	GameObject	girlsmile;
	public	GameObject	maid;
	public	GameObject	panel;
	public	Text	person;
	/// <summary>
	/// Reset to 0 on every advance, so a line must stay up at least five frames; it is also reused
	/// as the 100-frame wait before the level load.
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
	/// X position of the walking character; it starts at -200, then moves +20 per physics tick when
	/// entering and -15 per tick when leaving.
	/// </summary>
	float		girlwalk = -200f;
	/// <summary>
	/// Y position read once in Start, so walking changes only X.
	/// </summary>
	float		girlheight;
	/// <summary>
	/// 0 while walking in, 1 and up for each dialogue line, 42 while walking out, 43 while waiting
	/// to load; any value above 40 also drives the fade.
	/// </summary>
	int			order;
	/// <summary>
	/// Local copy taken in Start; writing GameControl.control.mirror later in this scene does not
	/// change it, so the running branch finishes as it began.
	/// </summary>
	int			mirror;

	// Use this for initialization
	void Start () {
	mirror = GameControl.control.mirror;
	girlheight = girl.gameObject.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {

	if ( order > 40 ) {
	// The colour is only pushed while leaving; faderAlpha itself is raised in FixedUpdate.
	fader.color = new Color (0f, 0f, 0f, faderAlpha);
	}

	//as long as order is 1 or more and count is not above 500 count goes up every frame and is used when scrolling through screen texts.
	//count << 5 stops player from scrolling through texts too quickly
	if ( order >= 1 && count <= 500 ) {
	// The cap stops count at 501, so it cannot keep growing while a line waits for input.
	count++;
	}

	//mirror 0 = first meeting - maid
	if ( mirror == 0 ) {
			// Each step needs five frames since the last advance plus a fresh Jump or tomato
			// press; setting count to 0 on advance is what keeps the next if-block from also
			// firing on the same press in this frame, since it then sees count 0.
			if ( order == 1 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Woman:";
			saying.gameObject.SetActive ( false );
			saying2.gameObject.SetActive ( true );
			order = 2;
			count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Zissi:";
			saying2.gameObject.SetActive ( false );
			saying3.gameObject.SetActive ( true );
			order = 3;
			count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Woman:";
			saying3.gameObject.SetActive ( false );
			saying4.gameObject.SetActive ( true );
			order = 4;
			count = 0;
				}
			}
			if ( order == 4 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Zissi:";
			// Swaps in the smiling version of the character for the rest of this branch.
			girlsmile.gameObject.SetActive ( true );
			saying4.gameObject.SetActive ( false );
			saying5.gameObject.SetActive ( true );
			order = 5;
			count = 0;
				}
			}
			if ( order == 5 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "";
			saying5.gameObject.SetActive ( false );
			// Skipping to 42 ends the dialogue; FixedUpdate then walks the character out.
			order = 42;
			count = 0;
				}
			}
		}

	//mirror 1 and mirror 2 - meeting princess
	if ( mirror > 0 && mirror < 3) {
			// The first line here, saying6, was activated by FixedUpdate when the character
			// arrived.
			if ( order == 1 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Woman:";
			saying6.gameObject.SetActive ( false );
			saying7.gameObject.SetActive ( true );
			order = 2;
			count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Zissi:";
			girlsmile.gameObject.SetActive ( true );
			saying7.gameObject.SetActive ( false );
			saying8.gameObject.SetActive ( true );
			order = 3;
			count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Woman:";
			saying8.gameObject.SetActive ( false );
			saying9.gameObject.SetActive ( true );
			order = 4;
			count = 0;
				}
			}
			if ( order == 4 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Zissi:";
			saying9.gameObject.SetActive ( false );
			saying10.gameObject.SetActive ( true );
			order = 5;
			count = 0;
				}
			}
			if ( order == 5 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "";
			saying10.gameObject.SetActive ( false );
			order = 42;
			count = 0;
				}
			}
		}

	//mirror 3 - meeting rita
	if ( mirror == 3 ) {
			if ( order == 1 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Rita:";
			saying11.gameObject.SetActive ( false );
			saying12.gameObject.SetActive ( true );
			order = 2;
			count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Zissi:";
			saying12.gameObject.SetActive ( false );
			saying13.gameObject.SetActive ( true );
			order = 3;
			count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Rita:";
			saying13.gameObject.SetActive ( false );
			saying14.gameObject.SetActive ( true );
			order = 4;
			count = 0;
				}
			}
			if ( order == 4 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Zissi:";
			saying14.gameObject.SetActive ( false );
			saying15.gameObject.SetActive ( true );
			order = 5;
			count = 0;
				}
			}
			if ( order == 5 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Rita:";
			saying15.gameObject.SetActive ( false );
			saying16.gameObject.SetActive ( true );
			order = 6;
			count = 0;
				}
			}
			if ( order == 6 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Zissi:";
			saying16.gameObject.SetActive ( false );
			saying17.gameObject.SetActive ( true );
			order = 7;
			count = 0;
				}
			}
			if ( order == 7 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Rita:";
			saying17.gameObject.SetActive ( false );
			saying18.gameObject.SetActive ( true );
			// Stores 5 so the next run of this scene takes the second Rita branch; the local
			// mirror stays 3, so this conversation still runs to its end.
			GameControl.control.mirror = 5;
			order = 8;
			count = 0;
				}
			}
			if ( order == 8 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "";
			saying18.gameObject.SetActive ( false );
			order = 42;
			count = 0;
				}
			}
		}

	//mirror 5 - second meeting with rita
	if ( mirror == 5 ) {
			if ( order == 1 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			// Picks up from saying19, which FixedUpdate showed with the "Rita:" label on arrival.
			person.text = "Zissi:";
			saying19.gameObject.SetActive ( false );
			saying20.gameObject.SetActive ( true );
			order = 2;
			count = 0;
				}
			}
			if ( order == 2 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "Rita:";
			saying20.gameObject.SetActive ( false );
			saying21.gameObject.SetActive ( true );
			order = 3;
			count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "";
			saying21.gameObject.SetActive ( false );
			order = 42;
			count = 0;
				}
			}
		}

	//mirror 6 - meeting princess again
	if ( mirror == 6 ) {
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
			person.text = "Rita:";
			saying23.gameObject.SetActive ( false );
			saying24.gameObject.SetActive ( true );
			order = 3;
			count = 0;
				}
			}
			if ( order == 3 && count >= 5 ) {
			if ( Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato") ) {
			person.text = "";
			saying24.gameObject.SetActive ( false );
			order = 42;
			count = 0;
				}
			}
		}
	}

	//physics system
	void FixedUpdate () {

	//physics system. 
	//girlwalk ... the actual steps the character makes before it reaches its pre-planned destination
	//order 0 is walking before the dialogue begins
	//order 42 is walking away before the scene changes
		if ( girlwalk <= 250 && order == 0 ) {
		// Example: girlwalk goes -200, -180, … 240, giving 23 placements; after the last one it
		// becomes 260.
		girl.transform.position = new Vector2 (girlwalk, girlheight);
        girlwalk = girlwalk + 20;
		}
		// Runs in the same tick that pushed girlwalk past 250, so order becomes 1 right after the
		// last placement at 240.
		if ( girlwalk >= 250 && order == 0 ) {
		person.gameObject.SetActive(true);

			// Swaps the default saying for the branch's first line; for mirror 0 no block runs, so
			// saying itself stays up as the first line.
			if ( mirror > 0 && mirror < 3) {
			saying.gameObject.SetActive ( false );
			saying6.gameObject.SetActive ( true );
			}
			if ( mirror == 3 ) {
			saying.gameObject.SetActive ( false );
			saying11.gameObject.SetActive ( true );
			}
			if ( mirror == 5 ) {
			person.text = "Rita:";
			saying.gameObject.SetActive ( false );
			saying19.gameObject.SetActive ( true );
			}
			if ( mirror == 6 ) {
			person.text = "Rita:";
			saying.gameObject.SetActive ( false );
			saying22.gameObject.SetActive ( true );
			}

		// Setting order to 1 stops both walk-in blocks and lets Update start counting and reading
		// input.
		order = 1;
		}
		//code to get rid of character when conversation is over
		if ( order == 42 && girlwalk >= -200 ) {
		// Example: from 260 down by 15 the last placement is at -190; the step to -205 then
		// triggers the next block in the same tick, after 31 ticks in all.
		girl.transform.position = new Vector2 (girlwalk, girlheight);
        girlwalk = girlwalk - 15;
		}
		if ( order == 42 && girlwalk < -200 ) {
		order = 43;
		// Restarts count for the wait; count rises in Update, so the 100 is in rendered frames,
		// not physics ticks.
		count = 0;
		}
		if ( order == 43 && count >= 100 ) {
			// Stores fixed coordinates in the shared GameControl, then loads the beach level by
			// name.
			GameControl.control.charX = -66.984f;
			GameControl.control.charY = 2.559f;
			GameControl.control.charZ = 8.454f;
			Application.LoadLevel ("BeachLevelTry08");
		}
		//fading when scene changes
		if ( order > 40 && girlwalk <= 0 ) {
		// Starts once girlwalk reaches -10 on the way out, 18 ticks after leaving begins, and adds
		// 0.05 per tick, so the fader reaches full alpha after 20 ticks; it keeps rising during
		// order 43 because girlwalk stays at -205.
		faderAlpha = faderAlpha + 0.05f;
		}
	}
		
}

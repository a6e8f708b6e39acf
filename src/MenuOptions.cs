/*
 * Runs the options screen, which has six on/off settings plus a back entry, chosen with the
 * vertical axis or by mouse hover. Start copies the six flags from GameControl.control into local
 * fields. Update highlights the current entry, shows an indicator object for each flag that is on,
 * and flips the selected flag in both the local field and GameControl. Changes reach GameControl
 * at once but are written to disk only through Save when leaving. A counter advanced in
 * FixedUpdate paces both moves and toggles.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuOptions : MonoBehaviour
{
	
	public GameObject framerate;
	public GameObject bloom;
	public GameObject focus;
	public GameObject culling;
	public GameObject camY;
	public GameObject camX;
	public GameObject goBack;

	/// <summary>
	/// Local copies of the GameControl flags. They drive the indicator objects and are flipped
	/// first, then written back.
	/// </summary>
	bool cinematic;
	bool noBloom;
	bool noFocus;
	bool farCulling;
	bool revCamY;
	bool revCamX;

	/// <summary>
	/// Indicator objects, each shown while its matching flag is true.
	/// </summary>
	public GameObject otherFramerate;
	public GameObject otherBloom;
	public GameObject otherFocus;
	public GameObject otherCulling;
	public GameObject otherCamY;
	public GameObject otherCamX;

	public Button butt1;
	public Button butt2;

	/// <summary>
	/// Fixed steps since the last move or toggle, capped at 100; input acts only once it exceeds
	/// 10.
	/// </summary>
	int counter;
	/// <summary>
	/// Entries 1 to 6 pick a setting, 7 is back, and 0 highlights nothing. The hover script may
	/// write any number here.
	/// </summary>
	public int selector = 1;

	void Start (){
		cinematic = GameControl.control.framerate;
		noBloom = GameControl.control.bloom;
		noFocus = GameControl.control.focusBlur;
		farCulling = GameControl.control.culling;
		revCamY = GameControl.control.camY;
		revCamX = GameControl.control.camX;
	}

	void Update ()
	{
		if (selector == 1) {
			framerate.gameObject.SetActive (true);
			bloom.gameObject.SetActive (false);
			focus.gameObject.SetActive (false);
			culling.gameObject.SetActive (false);
			camY.gameObject.SetActive (false);
			camX.gameObject.SetActive (false);
			goBack.gameObject.SetActive (false);
		} else if (selector == 2) {
			framerate.gameObject.SetActive (false);
			bloom.gameObject.SetActive (true);
			focus.gameObject.SetActive (false);
			culling.gameObject.SetActive (false);
			camY.gameObject.SetActive (false);
			camX.gameObject.SetActive (false);
			goBack.gameObject.SetActive (false);
		} else if (selector == 3) {
			framerate.gameObject.SetActive (false);
			bloom.gameObject.SetActive (false);
			focus.gameObject.SetActive (true);
			culling.gameObject.SetActive (false);
			camY.gameObject.SetActive (false);
			camX.gameObject.SetActive (false);
			goBack.gameObject.SetActive (false);
		} else if (selector == 4) {
			framerate.gameObject.SetActive (false);
			bloom.gameObject.SetActive (false);
			focus.gameObject.SetActive (false);
			culling.gameObject.SetActive (true);
			camY.gameObject.SetActive (false);
			camX.gameObject.SetActive (false);
			goBack.gameObject.SetActive (false);
		} else if (selector == 5) {
			framerate.gameObject.SetActive (false);
			bloom.gameObject.SetActive (false);
			focus.gameObject.SetActive (false);
			culling.gameObject.SetActive (false);
			camY.gameObject.SetActive (true);
			camX.gameObject.SetActive (false);
			goBack.gameObject.SetActive (false);
		} else if (selector == 6) {
			framerate.gameObject.SetActive (false);
			bloom.gameObject.SetActive (false);
			focus.gameObject.SetActive (false);
			culling.gameObject.SetActive (false);
			camY.gameObject.SetActive (false);
			camX.gameObject.SetActive (true);
			goBack.gameObject.SetActive (false);
		} else if (selector == 7) {
			framerate.gameObject.SetActive (false);
			bloom.gameObject.SetActive (false);
			focus.gameObject.SetActive (false);
			culling.gameObject.SetActive (false);
			camY.gameObject.SetActive (false);
			camX.gameObject.SetActive (false);
			goBack.gameObject.SetActive (true);
		} else if (selector == 0) {
			framerate.gameObject.SetActive (false);
			bloom.gameObject.SetActive (false);
			focus.gameObject.SetActive (false);
			culling.gameObject.SetActive (false);
			camY.gameObject.SetActive (false);
			camX.gameObject.SetActive (false);
			goBack.gameObject.SetActive (false);
		} else {
			selector = 7;
		}


		if (cinematic) {
			otherFramerate.gameObject.SetActive (true);
		} else if (!cinematic) {
			otherFramerate.gameObject.SetActive (false);
		}

		if (noBloom) {
			otherBloom.gameObject.SetActive (true);
		} else if (!noBloom) {
			otherBloom.gameObject.SetActive (false);
		}
		if (noFocus) {
			otherFocus.gameObject.SetActive (true);
		} else if (!noFocus) {
			otherFocus.gameObject.SetActive (false);
		}
		if (farCulling) {
			otherCulling.gameObject.SetActive (true);
		} else if (!farCulling) {
			otherCulling.gameObject.SetActive (false);
		}
		if (revCamY) {
			otherCamY.gameObject.SetActive (true);
		} else if (!revCamY) {
			otherCamY.gameObject.SetActive (false);
		}
		if (revCamX) {
			otherCamX.gameObject.SetActive (true);
		} else if (!revCamX) {
			otherCamX.gameObject.SetActive (false);
		}

		// Down raises the selector to at most 7, and up lowers it to at least 1. Each move zeroes
		// counter, so the next move or toggle waits at least 11 fixed steps.
		if (selector < 7 && Input.GetAxis ("Vertical") < 0f && counter > 10) {
			selector = selector + 1;
			counter = 0;
		}
		if (selector > 1 && Input.GetAxis ("Vertical") > 0f && counter > 10) {
			selector = selector - 1;
			counter = 0;
		}
		if (selector == 0 && Input.GetAxis ("Vertical") > 0f && counter > 10) {
			selector = 1;
			counter = 0;
		}

		// Horizontal input or a held Jump or "tomato" button flips the setting. GetButton reports
		// true while the button is held, so a held button keeps toggling once every 11 or more
		// fixed steps, each flip zeroing counter. GameControl receives the same value as the local
		// flag.
		if (selector == 1) {
			if (Input.GetAxis ("Horizontal") != 0 || Input.GetButton ("tomato") || Input.GetButton ("Jump")) {
				if (counter > 10) {
					cinematic = !cinematic;
					if (cinematic) {
						GameControl.control.framerate = true;
					} 	else if (!cinematic) {
						GameControl.control.framerate = false;
					}
					counter = 0;
				}
			}

		}

		if (selector == 2) {
			if (Input.GetAxis ("Horizontal") != 0 || Input.GetButton ("tomato") || Input.GetButton ("Jump")) {
				if (counter > 10) {
					noBloom = !noBloom;
					if (noBloom) {
						GameControl.control.bloom = true;
					} 	else if (!noBloom) {
						GameControl.control.bloom = false;
					}
					counter = 0;
				}
			}

		}

		if (selector == 3) {
			if (Input.GetAxis ("Horizontal") != 0 || Input.GetButton ("tomato") || Input.GetButton ("Jump")) {
				if (counter > 10) {
					noFocus = !noFocus;
					if (noFocus) {
						GameControl.control.focusBlur = true;
					} 	else if (!noFocus) {
						GameControl.control.focusBlur = false;
					}
					counter = 0;
				}
			}

		}

		if (selector == 4) {
			if (Input.GetAxis ("Horizontal") != 0 || Input.GetButton ("tomato") || Input.GetButton ("Jump")) {
				if (counter > 10) {
					farCulling = !farCulling;
					if (farCulling) {
						GameControl.control.culling = true;
					} 	else if (!farCulling) {
						GameControl.control.culling = false;
					}
					counter = 0;
				}
			}

		}
		if (selector == 5) {
			if (Input.GetAxis ("Horizontal") != 0 || Input.GetButton ("tomato") || Input.GetButton ("Jump")) {
				if (counter > 10) {
					revCamY = !revCamY;
					if (revCamY) {
						GameControl.control.camY = true;
					} 	else if (!revCamY) {
						GameControl.control.camY = false;
					}
					counter = 0;
				}
			}

		}
		if (selector == 6) {
			if (Input.GetAxis ("Horizontal") != 0 || Input.GetButton ("tomato") || Input.GetButton ("Jump")) {
				if (counter > 10) {
					revCamX = !revCamX;
					if (revCamX) {
						GameControl.control.camX = true;
					} 	else if (!revCamX) {
						GameControl.control.camX = false;
					}
					counter = 0;
				}
			}

		}
		// Settings are written to disk by this keyboard back action, as by the mouse back button,
		// before returning to the main menu.
		if (selector == 7) {
			// The counter gate stops a button that is still held from leaving at once. This covers
			// reaching this entry, since the move zeroes counter, and opening the scene, since
			// counter starts at 0; either way 11 fixed steps must pass first.
			if (Input.GetButton ("tomato") || Input.GetButton ("Jump")) {
				if (counter > 10) {
					GameControl.control.Save ();
					Application.LoadLevel ("Menu_Main_01");
				}
			}
		}
	}
	/// <summary>
	/// Counts fixed steps rather than frames, so pacing does not follow the frame rate. The cap of
	/// 100 keeps the value bounded.
	/// </summary>
	void FixedUpdate (){

		if (counter < 100) {
			counter++;
		}
	}
	/// <summary>
	/// The mouse back button saves the settings as the keyboard back action does, then returns.
	/// </summary>
	public void goBackButt ()
	{
		GameControl.control.Save ();
		Application.LoadLevel ("Menu_Main_01");
	}
}

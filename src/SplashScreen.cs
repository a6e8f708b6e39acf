/*
 * Loads saved game data on start, then moves to the input menu after 500 frames, or sooner on Jump
 * or tomato once 100 frames have passed.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {

	private int count;
	
	void Start ()
	{
		GameControl.control.Load();
	}

	// Update is called once per frame
	void Update () {
		if ( count < 1000)
			count = count + 1;
		if (Input.GetButtonDown("Jump") ||  Input.GetButtonDown("tomato")){
			if (count > 100)
				Application.LoadLevel("Menu_Input_01");
		}
		if (count >= 500)
			Application.LoadLevel("Menu_Input_01");
	}
}

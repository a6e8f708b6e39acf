/*
 * Picks the input mode on a menu: selector 1 shows the joystick panel and 2 the keyboard panel,
 * and horizontal input switches between them. Jump or tomato stores useMouse in GameControl,
 * saves, and loads the matching menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuInput : MonoBehaviour {
	

	public GameObject joystick;
	public GameObject keyboard;
	public Button butt1;
	public Button butt2;
	public int selector = 1;
	private int counter;


	void Update () {
		// The counter caps at 30, and a switch needs more than 20, so at least 21 frames pass
		// between switches.
		if (counter < 30) {
			counter = counter + 1;
		}

		if (selector == 1) {
			joystick.gameObject.SetActive(true);
			keyboard.gameObject.SetActive(false);
		}
		if (selector == 2) {
			joystick.gameObject.SetActive(false);
			keyboard.gameObject.SetActive(true);
		}
		if (selector == 1 && Input.GetAxis("Horizontal") > 0 && counter > 20) {
			selector = 2;
			counter = 0;
		}
		if (selector == 2 && Input.GetAxis("Horizontal") < 0 && counter > 20) {
			selector = 1;
			counter = 0;
		}
		if (selector == 2) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
					GameControl.control.useMouse = true;
					GameControl.control.Save();
					Application.LoadLevel ("Menu_Keyboard_01");
			} 
		}
		if (selector == 1) {
			if (Input.GetButtonDown ("Jump") || Input.GetButtonDown ("tomato")) {
				GameControl.control.useMouse = false;
				GameControl.control.Save();
				Application.LoadLevel ("Menu_Gamepad_01");
			}
		}
		// Any other value is reset to 1, and the panels follow on the next frame.
		if (selector > 2 || selector < 1) {
			selector = 1;
		}
	}

	/// <summary>
	/// Both public methods save the choice and load Menu_Main_01 rather than the control-specific
	/// menus.
	/// </summary>
	public void joyStick(){
		GameControl.control.useMouse = false;
		GameControl.control.Save();
		Application.LoadLevel ("Menu_Main_01");
	}
	public void keyBoard(){
		GameControl.control.useMouse = true;
		GameControl.control.Save();
		Application.LoadLevel ("Menu_Main_01");
	}

}

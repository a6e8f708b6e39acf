/*
 * Keeps the in-game clock from the saved day and hour, wrapping at 24 into a new day. The Pause
 * button toggles timeScale between 0 and 1 and shows or hides the pause image. While paused,
 * holding tomato and Jump returns to the main menu.
 */
using UnityEngine;

public class TimeCounter : MonoBehaviour {

	public int dayCount = 0;
	public bool paused = false;
	public float hourCount = 12;
	
	public float rate = 0.01f;
	
	public AudioClip pauseSound;
	public GameObject pauseImage;

	void Start ()
	{
		dayCount = GameControl.control.dayCount;
		hourCount = GameControl.control.hourCount;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetButtonDown("Pause")){
			AudioSource.PlayClipAtPoint(pauseSound, transform.position);
			paused = !paused;
		}
		
		if(paused){
			Time.timeScale = 0;	
			pauseImage.gameObject.SetActive(true);
		}else if (!paused){
			Time.timeScale = 1;	
			pauseImage.gameObject.SetActive(false);
		}
		
		if (hourCount > 6 && hourCount < 17 && paused == false){
			// Adds rate per frame rather than per second; at 0.01 a daytime hour takes 100 frames
			// and any other hour takes 50.
			hourCount = hourCount + rate;
		}else if (paused == false)
		{
			hourCount = hourCount + (rate * 2);
		}
		if (hourCount >= 24){
			hourCount = 0;
			dayCount = dayCount + 1;
			Debug.Log("It's a new day!" + dayCount);
		}
		if (paused && Input.GetButton("tomato") && Input.GetButton("Jump")){
			Time.timeScale = 1;
			Application.LoadLevel("Menu_Main_01");
		}
	}
}

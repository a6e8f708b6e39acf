/*
 * Drives a day-night cycle from a TimeCounter's hourCount. Each frame it rotates this light and
 * sets the three ambient colors. While the timer is not paused it also fades intensity and tint,
 * and it then turns every ToggleLight-tagged object on or off. The tint is skipped while
 * CameraInWater reports inCave.
 */
using UnityEngine;

public class LightRotation : MonoBehaviour {

	public GameObject timeCount;
	private TimeCounter timeCounter;
	private int dayCount;
	private float hourCount;
	public Light lt;
	private float lightRotate;

	public GameObject camara;
	private CameraInWater cameraInWater;

	public float blueColor = 1;
	public float redColor = 1;
	public float greenColor = 1;

	private GameObject[] lites;

	void Start(){
		cameraInWater = camara.GetComponent <CameraInWater> ();
		timeCounter = timeCount.GetComponent <TimeCounter> ();
		hourCount = timeCounter.hourCount;
		lt = GetComponent <Light> ();
		// Found once here, so objects that are inactive at Start or tagged later are not included.
		lites = GameObject.FindGameObjectsWithTag ( "ToggleLight" );
	}
	
	void Update () {
		hourCount = timeCounter.hourCount;
		// Maps 24 hours onto 360 degrees of pitch: hour 6 gives 0, hour 12 gives 90 and hour 18
		// gives 180.
		lightRotate = (hourCount * 15)-90;

		transform.eulerAngles = new Vector3 (lightRotate, 90, 0 );

		RenderSettings.ambientSkyColor = new Color (redColor, greenColor, blueColor, 1);
		RenderSettings.ambientEquatorColor = new Color (redColor, greenColor, blueColor, 0.5f);
		RenderSettings.ambientGroundColor = new Color (redColor, greenColor, blueColor, 0);


		if (timeCounter.paused != true) {
			// Steps are per frame, not per second, so fade speed follows frame rate; at night
			// intensity drops by 0.001 until it reaches 0.5 or below.
			if (hourCount < 6 || hourCount > 18) {
				if (lt.intensity > 0.5f){
					lt.intensity = (lt.intensity - 0.001f);
				}
			} else if (lt.intensity <= 1.1) {
					lt.intensity = (lt.intensity + 0.001f);
			}
			if (cameraInWater.inCave != true) {
				// Exact boundaries such as 17.5, 18.5, 5.5 and 6.5 match no branch, so the colors
				// hold for that frame.
				if (hourCount > 17.5f && hourCount < 18.5f) {
					if (blueColor > 0.65f) {
						blueColor = blueColor - 0.005f;
					}
					if (greenColor > 0.75f) {
						greenColor = greenColor - 0.005f;
					}
					if (redColor < 1f) {
						redColor = redColor + 0.01f;
					}
				} else if ((hourCount > 18.5f) || (hourCount < 5.5f)) {
					if (blueColor < 1) {
						blueColor = blueColor + 0.005f;
					}
					if (greenColor > 0.7f) {
						greenColor = greenColor - 0.005f;
					}
					if (redColor > 0.5f) {
						redColor = redColor - 0.01f;
					}
				} else if (hourCount > 5.5f && hourCount < 6.5f) {
					if (blueColor > 0.75f) {
						blueColor = blueColor - 0.01f;
					}
					if (greenColor < 0.75f) {
						greenColor = greenColor + 0.01f;
					}
					if (redColor < 1f) {
						redColor = redColor + 0.05f;
					}
				} else if (hourCount > 6.5f && hourCount < 17.5f) {
					if (blueColor < 1) {
						blueColor = blueColor + 0.005f;
					}
					if (greenColor < 1) {
						greenColor = greenColor + 0.005f;
					}
					if (redColor < 1) {
						redColor = redColor + 0.005f;
					}
				}
			}
		}

		// Runs even while paused, so the lamps always follow the current hour.
		if (hourCount > 17.5f || hourCount < 7f) {
			foreach ( GameObject litOn in lites){
				litOn.SetActive (true);
			}
		} else {
			foreach (GameObject litOff in lites){
				litOff.SetActive(false);
			}
		}
	}
}

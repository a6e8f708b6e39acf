/*
 * Tints this object's material by the TimeCounter hour, stepping each channel down toward night
 * floors after 18 or before 7 and up toward day ceilings strictly between 7 and 18. At exactly 7
 * or 18 neither branch runs.
 */
using UnityEngine;

public class TimeColor : MonoBehaviour {
	
	
	public GameObject timeCount;
	private TimeCounter timeCounter;

	private int dayCount;
	private float hourCount;
	
	public float redColor = 0.0f;
	public float greenColor = 0.70f;
	public float blueColor = 0.85f;
	
	// Use this for initialization
	void Start () {
	timeCounter = timeCount.GetComponent<TimeCounter>();
	hourCount = timeCounter.hourCount;
	}
	
	// Update is called once per frame
	void Update () {
		hourCount = timeCounter.hourCount;
		if (hourCount > 18 || hourCount < 7)
		{
			// Steps are taken per frame, so the fade speed depends on frame rate; for example,
			// blue falls from 0.85 to 0.3 in about 110 frames at 0.005 each.
			if (blueColor > 0.3)
				blueColor = blueColor - .005f;
			if (greenColor > 0.2)
				greenColor = greenColor - .0025f;
			if (redColor > 0.1)
				redColor = redColor - .01f;
		}
		else if (hourCount > 7 && hourCount < 18)
		{
			if (blueColor < 0.8)
				blueColor = blueColor + .01f;
			if (greenColor < 0.75)
				greenColor = greenColor + .01f;
			if (redColor < 0.15)
				redColor = redColor + .01f;
		}
		
		GetComponent<Renderer>().material.color = new Color(redColor, greenColor, blueColor, 255);
		

	}
}

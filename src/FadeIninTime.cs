using UnityEngine;

/// <summary>
/// Eases a renderer's alpha between clear and 0.4 by 0.001 per frame depending on the time of day.
/// </summary>
public class FadeIninTime : MonoBehaviour {

	// A variable to store a reference to a TimeCounter GameObject
	public GameObject timeCount;
	// A variable to hold the TimeCounter component
	private TimeCounter timeCounter;
	
	private float hourCount;
	
	public float fadeInTime;
	public float fadeOutTime;

	private float alphaAlpha;

	// Use this for initialization
	void Start () {
		// Initialise the timeCounter varibale with a refernce to the timeCount objects TimeCounter component
		timeCounter = timeCount.GetComponent<TimeCounter>();

		alphaAlpha = 0.4f;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		hourCount = timeCounter.hourCount;
		
		// Written for fadeOutTime below fadeInTime: the branch covers the hours outside that
		// window.
		if (hourCount > fadeInTime || hourCount < fadeOutTime)
		{
			if (alphaAlpha > 0f){
				// Outside the window alpha falls from 0.4 to clear.
				alphaAlpha = alphaAlpha -0.001f;
				
			}
		}                   
		
		else if (hourCount > fadeOutTime && hourCount < fadeInTime)
		{
			if (alphaAlpha < 0.4f){
				alphaAlpha = alphaAlpha +0.001f;
				
			}
		}
		
		Color tempColor = gameObject.GetComponent<Renderer>().material.color;
		
		tempColor.a = alphaAlpha;
		
		gameObject.GetComponent<Renderer>().material.color = tempColor;

	}
}

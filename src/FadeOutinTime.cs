using UnityEngine;

/// <summary>
/// Fades all materials on the mesh toward clear between fadeInTime and fadeOutTime and toward
/// opaque outside that window.
/// </summary>
public class FadeOutinTime : MonoBehaviour
{

	// A variable to store a reference to a TimeCounter GameObject
	public GameObject timeCount;
	// A variable to hold the TimeCounter component
	private TimeCounter timeCounter;

	private float hourCount;

	public float fadeInTime;
	public float fadeOutTime;

	private float alphaAlpha;

	// Use this for initialization
	void Start ()
	{
		// Initialise the timeCounter varibale with a refernce to the timeCount objects TimeCounter component
		timeCounter = timeCount.GetComponent<TimeCounter>();

	
	}
	
	// Update is called once per frame
	void Update ()
	{

		hourCount = timeCounter.hourCount;

		if (hourCount > fadeInTime && hourCount < fadeOutTime)
		{
			// At 0.001 per frame a full fade takes 1000 frames; alpha can overshoot 0 or 1 by one
			// step.
			if (alphaAlpha > 0f){
				alphaAlpha = alphaAlpha -0.001f;

			}
		}                   
		
		else if (hourCount > fadeOutTime || hourCount < fadeInTime)
		{
			if (alphaAlpha < 1f){
				alphaAlpha = alphaAlpha +0.001f;

				}
			}

		MeshRenderer rends = GetComponent<MeshRenderer>();
		foreach(Material m in rends.materials){
			Color tempColor = m.GetColor("_Color");
			tempColor.a = alphaAlpha;
			m.SetColor("_Color", tempColor);
		
		}
	
	}
}

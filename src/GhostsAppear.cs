/*
 * Fades every material on this object's skinned mesh by the in-game hour, which it reads from a
 * TimeCounter each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GhostsAppear : MonoBehaviour {

	public GameObject timeCount;

	private TimeCounter timeCounter;

	private float hourCount;

	public float fadeInTime;
	public float fadeOutTime;
	private float alphaAlpha;


	// Use this for initialization
	void Start () {

		timeCounter = timeCount.GetComponent<TimeCounter>();
		
	}

	void Update () {

		hourCount = timeCounter.hourCount;

		// Inside the window the alpha falls 0.001 per frame toward 0, and outside it rises toward
		// 0.5. At exactly fadeInTime or fadeOutTime neither branch runs, so the alpha holds.
		if(hourCount > fadeInTime && hourCount < fadeOutTime){
			if(alphaAlpha > 0){
				alphaAlpha = alphaAlpha - 0.001f;
			}

		}else if(hourCount > fadeOutTime || hourCount < fadeInTime){
			if(alphaAlpha < 0.5){
				alphaAlpha = alphaAlpha + 0.001f;
			}
		}


		SkinnedMeshRenderer _renderer = GetComponent<SkinnedMeshRenderer>();
 
		foreach(Material material in _renderer.materials)
 
		{
 
			var materialColor = material.GetColor("_Color");
			materialColor.a = alphaAlpha;
			material.SetColor("_Color", materialColor);
 
		}
	}
}

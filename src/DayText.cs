using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the day count of the TimeCounter on the parent object.
/// </summary>
public class DayText : MonoBehaviour {

	int dayGet;
	Text text;

	// Use this for initialization
	void Start () 
	{
		dayGet = gameObject.transform.parent.GetComponent<TimeCounter> ().dayCount; 
		text = gameObject.GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Read again every frame so the label follows day changes made after Start.
		dayGet = gameObject.transform.parent.GetComponent<TimeCounter> ().dayCount; 
		text.text="Day: "+dayGet;
	}
}

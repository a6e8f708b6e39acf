using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the parent's TimeCounter hour count on this Text.
/// </summary>
public class HourText : MonoBehaviour {

    float hourGet;
    Text text;

	// Use this for initialization
	void Start () {
        hourGet = transform.parent.GetComponent<TimeCounter>().hourCount;
        text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Read again each frame so the readout follows the counter.
        hourGet = transform.parent.GetComponent<TimeCounter>().hourCount;
        text.text ="Time: " + hourGet;
    }
}

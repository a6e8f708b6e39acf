/*
 * Counts each item's timer down one per frame and shows that item's message object only while its
 * timer stays above zero; writing a positive count into a timer field starts its message.
 */
using UnityEngine;

/// <summary>
/// "Item got" panel: each pickup sets its timer in frames, and its message shows until the timer
/// runs out.
/// </summary>
public class ItemMessage : MonoBehaviour {

	public int leafTime;
	public int tomatoTime;
	public int featherTime;
	public int shoesTime;
	public int bubblesTime;
	public int detectorTime;
	public int flashlightTime;
	public int heartTime;
	public int pearlTime;

	public GameObject leafMessage;
	public GameObject tomatoMessage;
	public GameObject featherMessage;
	public GameObject shoesMessage;
	public GameObject bubblesMessage;
	public GameObject detectorMessage;
	public GameObject flashlightMessage;
	public GameObject heartMessage;
	public GameObject pearlMessage;

	void Update () {
		leafTime = CountDown(leafTime, leafMessage);
		tomatoTime = CountDown(tomatoTime, tomatoMessage);
		featherTime = CountDown(featherTime, featherMessage);
		shoesTime = CountDown(shoesTime, shoesMessage);
		bubblesTime = CountDown(bubblesTime, bubblesMessage);
		detectorTime = CountDown(detectorTime, detectorMessage);
		flashlightTime = CountDown(flashlightTime, flashlightMessage);
		heartTime = CountDown(heartTime, heartMessage);
		pearlTime = CountDown(pearlTime, pearlMessage);
	}

	/// <summary>
	/// The step down comes first, so a timer set to 3 shows its message for two frames and hides it
	/// on the third; zero or below stays as is, hidden.
	/// </summary>
	int CountDown (int time, GameObject message) {
		if (time > 0)
			time = time - 1;
		message.SetActive(time > 0);
		return time;
	}
}

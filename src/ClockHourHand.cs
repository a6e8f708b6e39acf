/*
 * Points a clock hand at the hour read each frame from TimeCounter.hourCount, at 30 degrees per
 * hour offset by -90, mirrored when back is set.
 */
using UnityEngine;

public class ClockHourHand : MonoBehaviour {

    public GameObject timeCount;

    private TimeCounter timeCounter;

    private float hourCount;
    private float handRotate;

    public bool back;

    private void Start()
    {
        timeCounter = timeCount.GetComponent<TimeCounter>();
        hourCount = timeCounter.hourCount;
    }

    void Update ()
    {
        hourCount = timeCounter.hourCount;

        if (!back)
        {
            // Hour 3 gives 0 degrees and hour 6 gives 90; with back set, hour 3 gives -180.
            handRotate = hourCount * 30f - 90;
        }
        if (back)
        {
            handRotate = hourCount * -30f - 90;
        }
        
        transform.eulerAngles = new Vector3(0, 50, handRotate);
    }

}

/*
 * Rocks this object back and forth about its local x axis in 200-tick FixedUpdate phases, with
 * number counting each phase and wait delaying rotation after each reversal.
 */
using UnityEngine;

public class ClamOpen : MonoBehaviour
{
    private int number;
    private bool open;
    private float wait;

    void FixedUpdate()
    {
        if (wait > 0)
        {
            wait++;
        }

        if (!open)
        {
            // Rotation starts once wait reaches 100. After a switch wait is 1 and grows by one per
            // tick, so roughly the first 99 of 200 ticks are still. The first phase never rotates
            // because wait starts at 0.
            if (wait >= 100)
            {
                transform.Rotate(Vector3.right * 40 * Time.deltaTime);
            }
            number++;
        }
        if (open)
        {
            if (wait >= 100)
            {
                transform.Rotate(Vector3.right * -40 * Time.deltaTime);
            }
            number--;
        }
        if (number >= 200)
        {

            open = true;
            wait = 1;
        }
        if (number <= 0)
        {
            open = false;
            wait = 1;
        }
    }
}

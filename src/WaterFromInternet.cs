/*
 * Switches fog each frame depending on whether this camera is below underwaterLevel: below it is
 * teal fog at density 0.2, and above it is fog at density 2.001 in the same blue that Start gives
 * the camera background.
 */
using UnityEngine;

public class WaterFromInternet : MonoBehaviour
{ 
    // Displays water effect when camera travels below water elevation

    public int underwaterLevel = 7;
    private bool defaultFog;
    private Color defaultFogColor;
    private float defaultFogDensity;

    void Start()
    {
        defaultFog = RenderSettings.fog;
        defaultFogColor = RenderSettings.fogColor;
        defaultFogDensity = RenderSettings.fogDensity;
        GetComponent<Camera>().backgroundColor = new Color(0.5f, 0.6f, 0.9f, 1f);
    }

    void Update()
    {
        // This compares world y against an int, so a level of 7 counts anything under y 7.0 as
        // underwater.
        if (transform.position.y < underwaterLevel)
        {
            RenderSettings.fog = true;
            RenderSettings.fogColor = new Color(0.35f, 0.55f, 0.6f, 0.2f);
            RenderSettings.fogDensity = 0.2f;
        }
        else
        {
            RenderSettings.fog = true;
            RenderSettings.fogColor = new Color(0.5f, 0.6f, 0.9f, 1f);
            RenderSettings.fogDensity = 2.001f;
        }
    }
}

using UnityEngine;

/// <summary>
/// Marks the camera of a scene that plays in a cave, where LightRotation leaves the sky tints alone.
/// </summary>
public class CameraInWater : MonoBehaviour {

	public bool inCave;
}

using UnityEngine;

/// <summary>
/// Has no behaviour; adding it to an object changes nothing.
/// </summary>
public class DingDongRaycast : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{

	}
}

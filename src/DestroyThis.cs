using UnityEngine;

/// <summary>
/// Removes its object timeToDestroy seconds after it starts; 0 removes it at the end of the frame.
/// </summary>
public class DestroyThis : MonoBehaviour 
{

	public float timeToDestroy;

	// Use this for initialization
	void Start () 
	{
		Destroy (gameObject, timeToDestroy);
	}
}

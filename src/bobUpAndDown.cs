using UnityEngine;

public class bobUpAndDown : MonoBehaviour {

public int distance;
int actdis;
bool sinking;
public GameObject bobber;


	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// actdis counts physics steps. It climbs to distance, then sinks back to 0, so the object
	/// makes a full return trip.
	/// </summary>
	void FixedUpdate () {
		
		if(!sinking)
		{
			// The step is scaled by Time.deltaTime, which inside FixedUpdate equals the fixed
			// timestep.
			transform.Translate(Vector3.up * Time.deltaTime, Space.World);
			actdis ++;
			sinking = actdis >= distance;
			
		}
		else
		{	
			transform.Translate(Vector3.down * Time.deltaTime, Space.World);
			actdis --;
			sinking = actdis > 0;

		}
		
	}
}

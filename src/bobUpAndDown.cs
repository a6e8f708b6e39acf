using UnityEngine;

public class bobUpAndDown : MonoBehaviour {

public int distance;
int actdis;
public GameObject bobber;


	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// actdis counts physics steps. It climbs to distance and then drops back one step, so the
	/// object oscillates near the top instead of making a full return trip.
	/// </summary>
	void FixedUpdate () {
		
		if(actdis < distance)
		{
			// The step is scaled by Time.deltaTime, which inside FixedUpdate equals the fixed
			// timestep.
			transform.Translate(Vector3.up * Time.deltaTime, Space.World);
			actdis ++;
			
		}
		if(actdis >= distance)
		{	
			transform.Translate(Vector3.down * Time.deltaTime, Space.World);
			actdis --;

		}
		
	}
}

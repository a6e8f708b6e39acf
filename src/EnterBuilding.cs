using UnityEngine;

/// <summary>
/// Door trigger that stores the current time in GameControl and loads a scene when the player
/// presses tomato inside it.
/// </summary>
public class EnterBuilding : MonoBehaviour 
{
	
	// A variable to store a reference to a TimeCounter GameObject
	public GameObject timeCount;
	// A variable to hold the TimeCounter component
	private TimeCounter timeCounter;
	
	private int dayCount;
	private float hourCount;
	
	public string scene;
	
	public bool grandmasHouse;
	private int pearls;

	void Start () 
	{
		// Initialise the timeCounter varibale with a refernce to the timeCount objects TimeCounter component
		timeCounter = timeCount.GetComponent<TimeCounter>();
	}
	
	void OnTriggerStay (Collider other) {
		if (other.transform.tag == ("Player") && (Input.GetButton("tomato"))){
			
			dayCount = timeCounter.dayCount;
			
			hourCount = timeCounter.hourCount;
			
			// Time is copied out before loading so the next scene continues from the same day and
			// hour.
			GameControl.control.dayCount = dayCount;
			GameControl.control.hourCount = hourCount;
			
			if (!grandmasHouse){

				Application.LoadLevel(scene);
			}
			if (grandmasHouse){

				pearls = GameControl.control.totalpearls;
				
				// Grandma's house picks the ending: 25+ pearls before day 40 is good, 20 to 24
				// before day 40 is bad, 20+ from day 40 is dead; otherwise it acts as a normal
				// door.
				if (pearls >= 25 && dayCount < 40)
				{
					Application.LoadLevel("Ending_Good_01");
				}
				else if (pearls >= 20 && pearls < 25 && dayCount < 40)
				{
					Application.LoadLevel("Ending_bad_01");
				}
				else if (pearls >= 20 && dayCount >= 40)
				{
					Application.LoadLevel("Ending_Dead_01");
				}
				else 	
					Application.LoadLevel(scene);					
				}
			

			
		}
	}
	
}

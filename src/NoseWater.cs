/*
 * Tracks air while this object's trigger overlaps a Water-tagged collider and
 * GameControl.control.bubblesHave is false. Entering the water shows the air bar objects, and
 * staying in it lowers airAmount.
 */
using UnityEngine;

public class NoseWater : MonoBehaviour {

	public GameObject player;
	public GameObject airbar;
	public GameObject airframe;
	Health health;
	public bool breatheItem;
	public float airAmount = 1f;


	void start ()
	{
		health = GameObject.FindGameObjectWithTag ("Player").GetComponent<Health> ();
	}

	void OnTriggerStay(Collider other){
		if(other.tag == "Water" && !GameControl.control.bubblesHave){
			Debug.Log ("You should be drowning: "+airAmount);
			// Drops by 0.003 per stay callback while above 0. From 1 it reaches 0.001 after 333
			// calls and ends near -0.002 after the 334th.
			if(airAmount > 0f){
				airAmount = airAmount -0.003f;
			}
		}
	}		
	void OnTriggerEnter(Collider other){
		if(other.tag == "Water" && !GameControl.control.bubblesHave){
			airbar.SetActive (true);
			airframe.SetActive (true);
			Debug.Log ("Entered Water");
		}
	}

}

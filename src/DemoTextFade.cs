/*
 * Hides every child's text renderer at startup, shows them while a collider tagged "Player" is
 * inside this trigger, and hides them again when it leaves.
 */
using UnityEngine;

public class DemoTextFade : MonoBehaviour {
	
	void Awake () {
		foreach (Transform child in transform)
		{
			child.GetComponent<TextMesh>().GetComponent<Renderer>().enabled = false;
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
         // Only "Player"-tagged colliders toggle the text; any other collider entering is ignored.
         if (other.transform.tag == "Player")
         {
			foreach (Transform child in transform)
			{
				child.GetComponent<TextMesh>().GetComponent<Renderer>().enabled = true;
			}
         }
	}

	void OnTriggerExit(Collider other)
	{
		if (other.transform.tag == "Player")
		{

			foreach (Transform child in transform)
			{
				child.GetComponent<TextMesh>().GetComponent<Renderer>().enabled = false;
			}
		}

	}//end ontriggerexit
}

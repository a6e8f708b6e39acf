/*
 * Fills an area with eleven enemy clones when an object tagged Player enters this trigger, and
 * removes them when it leaves. Each clone is kept in its own field between the two callbacks, so
 * OnTriggerExit destroys the set that the latest OnTriggerEnter created.
 */
using UnityEngine;

public class WayToGraveyard : MonoBehaviour {

  
	    public GameObject antRS0;
		public GameObject ant01;
		public GameObject bat01;

		private GameObject instantiatedObj0;
		private GameObject instantiatedObj1;
		private GameObject instantiatedObj2;
		private GameObject instantiatedObj3;
		private GameObject instantiatedObj4;
		private GameObject instantiatedObj5;
		private GameObject instantiatedObj6;
		private GameObject instantiatedObj7;
		private GameObject instantiatedObj8;
		private GameObject instantiatedObj9;
		private GameObject instantiatedObjA;
		
		void OnTriggerEnter(Collider other){
			
			if(other.transform.tag == "Player")
			{
			// Two antRS0 clones, eight ant01 clones grouped around x -29, z 158, and one bat01
			// further out. All use fixed world coordinates with identity rotation.
			instantiatedObj0 = Instantiate(antRS0, new Vector3(-28.946f, 6.588f, 166.78f), Quaternion.identity);
			instantiatedObj1 = Instantiate(antRS0, new Vector3(-30.035f, 6.59f, 157.859f), Quaternion.identity);
			instantiatedObj2 = Instantiate(ant01, new Vector3(-29.37f, 6.426f, 157.799f), Quaternion.identity);
			instantiatedObj3 = Instantiate(ant01, new Vector3(-29.487f, 6.426f, 158.304f), Quaternion.identity);
			instantiatedObj4 = Instantiate(ant01, new Vector3(-29.037f, 6.426f, 158.102f), Quaternion.identity);
			instantiatedObj5 = Instantiate(ant01, new Vector3(-28.704f, 6.426f, 157.894f), Quaternion.identity);
			instantiatedObj6 = Instantiate(ant01, new Vector3(-28.76f, 6.426f, 158.333f), Quaternion.identity);
			instantiatedObj7 = Instantiate(ant01, new Vector3(-30.353f, 6.426f, 158.49f), Quaternion.identity);
			instantiatedObj8 = Instantiate(ant01, new Vector3(-29.84f, 6.426f, 158.68f), Quaternion.identity);
			instantiatedObj9 = Instantiate(ant01, new Vector3(-28.174f, 6.426f, 157.99f), Quaternion.identity);
			instantiatedObjA = Instantiate(bat01, new Vector3(-34.19f, 8.11f, 171.26f), Quaternion.identity);
			


			}
		
		}
		void OnTriggerExit(Collider other)
			{
			if(other.transform.tag == "Player")
			{
			// Destroy removes each clone at the end of the current frame. The fields are not
			// cleared, so afterwards they still hold references to the destroyed objects until the
			// next enter overwrites them.
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
			Destroy(instantiatedObj3);
			Destroy(instantiatedObj4);
			Destroy(instantiatedObj5);
			Destroy(instantiatedObj6);
			Destroy(instantiatedObj7);
			Destroy(instantiatedObj8);
			Destroy(instantiatedObj9);
			Destroy(instantiatedObjA);
			
			}
			
		}
}

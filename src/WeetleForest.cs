/*
 * Spawns seven copies of one prefab at fixed world positions when an object tagged Player enters
 * this trigger. When it leaves, those copies are destroyed and a message is logged.
 */
using UnityEngine;

public class WeetleForest : MonoBehaviour {

  
		public GameObject weetle0;

		private GameObject instantiatedObj0;
		private GameObject instantiatedObj1;
		private GameObject instantiatedObj2;
		private GameObject instantiatedObj3;
		private GameObject instantiatedObj4;
		private GameObject instantiatedObj5;
		private GameObject instantiatedObj6;

		void OnTriggerEnter(Collider other){
			
			if(other.transform.tag == "Player")
			{
			// The y values differ per point (24.21 up to 25.8), so each clone starts at its own
			// height rather than on one plane. Rotation is identity for all.
			instantiatedObj0 = Instantiate(weetle0, new Vector3(-30.96f, 25.04f, 81.5f), Quaternion.identity);
			instantiatedObj1 = Instantiate(weetle0, new Vector3(-29.08f, 24.45f, 85.86f), Quaternion.identity);
			instantiatedObj2 = Instantiate(weetle0, new Vector3(-22.18f, 24.21f, 84.68f), Quaternion.identity);
			instantiatedObj3 = Instantiate(weetle0, new Vector3(-24.84f, 25.05f, 76.66f), Quaternion.identity);
			instantiatedObj4 = Instantiate(weetle0, new Vector3(-24.39f, 24.5f, 72.65f), Quaternion.identity);
			instantiatedObj5 = Instantiate(weetle0, new Vector3(-28.7f, 24.51f, 73.9f), Quaternion.identity);
			instantiatedObj6 = Instantiate(weetle0, new Vector3(-33.62f, 25.8f, 75.45f), Quaternion.identity);
			
			}
		
		}
		void OnTriggerExit(Collider other)
			{
			if(other.transform.tag == "Player")
			{
			// Only the clones from the most recent enter are tracked, because each enter
			// overwrites all seven fields.
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
			Destroy(instantiatedObj3);
			Destroy(instantiatedObj4);
			Destroy(instantiatedObj5);
			Destroy(instantiatedObj6);
			Debug.Log("exiting Weetle Forest!");
			}
		
		}
}

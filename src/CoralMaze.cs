using UnityEngine;

public class CoralMaze : MonoBehaviour {

	public GameObject fishIcon1;
	public GameObject fishIcon2;
	public GameObject fishIcon3;
	public GameObject fishIcon4;
	public GameObject fishIcon5;

	public GameObject fish1;
	public GameObject fish2;
	public GameObject fish3;
	public GameObject fish4;
	public GameObject fish5;

	private GameObject instantiatedObj0;
	private GameObject instantiatedObj1;
	private GameObject instantiatedObj2;
	private GameObject instantiatedObj3;
	private GameObject instantiatedObj4;

	public int totalFish;

	public GameObject chestLid;

	// Use this for initialization
	void Start () {
		
	}

	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){

			// Each entry into the trigger spawns a fresh set of five fish at fixed world
			// positions and counts the catch from nothing; the references are overwritten, so only
			// the latest set is destroyed on exit.
			totalFish = 0;
			instantiatedObj0 = Instantiate(fish1, new Vector3(-11.37f, -1.192f, 120.945f), Quaternion.identity );
			instantiatedObj1 = Instantiate(fish2, new Vector3(-15.994f, -1.19f, 117.606f), Quaternion.identity );
			instantiatedObj2 = Instantiate(fish3, new Vector3(-19.6f, -1.19f, 121.6f), Quaternion.identity );
			instantiatedObj3 = Instantiate(fish4, new Vector3(-12.951f, -1.23f, 124.462f), Quaternion.identity );
			instantiatedObj4 = Instantiate(fish5, new Vector3(-12.839f, -0.568f, 120.928f), Quaternion.identity );

			Debug.Log ("where the fish at?");
		}
	}

	void Update(){
		// The lid opens only when the fishNum values collected add up to exactly 39; a total that
		// passes 39 keeps it shut until the next entry.
		if(totalFish == 39){
			chestLid.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Leaving the maze removes any fish not yet caught, so they respawn on the next entry.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.transform.tag == "Player"){
			Destroy(instantiatedObj0);
			Destroy(instantiatedObj1);
			Destroy(instantiatedObj2);
			Destroy(instantiatedObj3);
			Destroy(instantiatedObj4);
		}
	}
}

using UnityEngine;

public class WindTrees : MonoBehaviour {

public bool leafItem;
public GameObject windTunnel;



	// Use this for initialization
	void Start () {
		// Read only once, so gaining the leaf during this scene leaves the tunnel off until the
		// next Start.
		leafItem = GameControl.control.leafHave;
	}
	
	// Update is called once per frame
	void Update () {
		// The tunnel's active state is forced every frame, so anything else toggling it is
		// overridden.
		if(leafItem)
		{
		windTunnel.SetActive(true);
		}
		else
		{
		windTunnel.SetActive(false);
		}
	}
}

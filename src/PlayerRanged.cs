using UnityEngine;

/// <summary>
/// Throws tomatoes with the tomato item and lights the flashlight with the flashlight item.
/// </summary>
public class PlayerRanged : MonoBehaviour {

	public bool tomatoItem;
	public bool flashlightItem;
	public GameObject tomato;
	public GameObject flashlight;
	public float throwSpeed = 15f;

	void Start () {
		tomatoItem = GameControl.control.tomatoHave;
		flashlightItem = GameControl.control.flashlightHave;
	}

	void Update () {
		if (tomatoItem && Input.GetButtonDown("tomato")){
			GameObject thrown = Instantiate(tomato, transform.position + transform.forward, transform.rotation);
			thrown.GetComponent<Rigidbody>().velocity = transform.forward * throwSpeed;
		}
		flashlight.SetActive(flashlightItem);
	}
}

using UnityEngine;

/// <summary>
/// With the shoes, holding Run multiplies the player's speed; letting go restores it.
/// </summary>
public class SpeedUpOnKeyPressed : MonoBehaviour {

	public bool runItem;
	public float runMultiplier = 2f;
	private PlayerMove playerMove;
	private float walkSpeed;

	void Start () {
		runItem = GameControl.control.shoesHave;
		playerMove = GetComponent<PlayerMove>();
		walkSpeed = playerMove.speed;
	}

	void Update () {
		if (runItem && Input.GetButton("Run"))
			playerMove.speed = walkSpeed * runMultiplier;
		else
			playerMove.speed = walkSpeed;
	}
}

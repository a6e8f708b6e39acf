using UnityEngine;

/// <summary>
/// With the feather, one more jump in the air; landing allows the next one.
/// </summary>
public class DoubleJump : MonoBehaviour {

	public bool doubleJumpItem;
	private PlayerMove playerMove;
	private bool wasGrounded;
	private bool airJumped;

	void Start () {
		doubleJumpItem = GameControl.control.featherHave;
		playerMove = GetComponent<PlayerMove>();
	}

	void Update () {
		// The grounded state of the frame before, so the jump from the ground is not taken twice.
		if (Input.GetButtonDown("Jump") && doubleJumpItem && !wasGrounded && !airJumped){
			playerMove.Jump();
			airJumped = true;
		}
		wasGrounded = playerMove.grounded;
	}

	void OnCollisionEnter (Collision other) {
		airJumped = false;
	}
}

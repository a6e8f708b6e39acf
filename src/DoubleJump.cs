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
	}

	// After every Update, so this frame's jump from the ground counts whichever script runs first.
	void LateUpdate () {
		wasGrounded = playerMove.grounded;
	}

	// A jump on the landing frame is the one from the ground.
	void OnCollisionEnter (Collision other) {
		airJumped = false;
		wasGrounded = true;
	}
}

/*
 * Moves the transform directly by the input axes times speed and frame time, hands that step's
 * length to the animator, and jumps by setting the rigidbody's upward speed, allowed only while
 * grounded.
 */
using UnityEngine;

/// <summary>
/// Walks the player by the Horizontal and Vertical axes and jumps from the ground.
/// </summary>
public class PlayerMove : MonoBehaviour {

	public Animator animator;
	public float speed = 6f;
	public float jumpSpeed = 8f;
	public bool grounded;

	void Update () {
		Vector3 move = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical")) * speed * Time.deltaTime;
		transform.position += move;
		animator.SetFloat("DistanceToTarget", move.magnitude);

		if (Input.GetButtonDown("Jump") && grounded){
			Jump();
		}
	}

	public void Jump () {
		Rigidbody rigid = GetComponent<Rigidbody>();
		rigid.velocity = new Vector3(rigid.velocity.x, jumpSpeed, rigid.velocity.z);
		grounded = false;
	}

	/// <summary>
	/// Any contact counts as ground, whatever was touched.
	/// </summary>
	void OnCollisionEnter (Collision other) {
		grounded = true;
	}

	void OnCollisionStay (Collision other) {
		grounded = true;
	}

	void OnCollisionExit (Collision other) {
		grounded = false;
	}
}

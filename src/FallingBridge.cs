/*
 * Drops a bridge once per save. A trigger with topCube set freezes the player, records
 * fallenBridge and releases both bridge pieces to physics. A second trigger without topCube waits
 * for bridgeUp1 to reach it, then swaps in the fallen bridge, plays the crash and gives movement
 * back.
 */
using UnityEngine;

public class FallingBridge : MonoBehaviour
{

	public GameObject bridgeUp1;
	public GameObject bridgeUp2;
	public GameObject bridgeDown;
	public GameObject player;
	public AudioClip crash;
	public AudioClip rumble;
	
	private Rigidbody rigidBody1;
	private Rigidbody rigidBody2;
	private PlayerMove playerMove;

	private bool fell;
	
	public bool topCube;

	// Use this for initialization
	void Start ()
	{
		fell = GameControl.control.fallenBridge;

		// After a reload the fallen state is shown at once. Destroy only takes effect after the
		// frame, so the lookups below still run.
		if (fell){
			bridgeDown.gameObject.SetActive(true);
			bridgeUp1.gameObject.SetActive(false);
			bridgeUp2.gameObject.SetActive(false);

			Destroy(gameObject);
		}

	
		rigidBody1 = bridgeUp1.GetComponent<Rigidbody>();
		rigidBody2 = bridgeUp2.GetComponent<Rigidbody>();
		
		playerMove = player.GetComponent<PlayerMove>();
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == bridgeUp1 && !topCube)
		{
			playerMove.enabled = true;
			
			bridgeDown.gameObject.SetActive(true);
			
			AudioSource.PlayClipAtPoint(crash, transform.position);

			bridgeUp1.gameObject.SetActive(false);
			bridgeUp2.gameObject.SetActive(false);
			
			Destroy(gameObject);

		}

		if (other.transform.tag == "Player" && topCube)
		{
		    playerMove.enabled = false;
			GameControl.control.fallenBridge = true;
			
			AudioSource.PlayClipAtPoint(rumble, transform.position);
						
			playerMove.animator.SetFloat("DistanceToTarget", 0f);
			
			rigidBody1.useGravity = true;
			rigidBody1.constraints = RigidbodyConstraints.None;

			rigidBody2.useGravity = true;
			rigidBody2.constraints = RigidbodyConstraints.None;
			
			Destroy(gameObject);
		}
	}

}

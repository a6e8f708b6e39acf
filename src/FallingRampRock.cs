/*
 * Drops a ramp rock once per save. The topCube trigger freezes the player, records fallenRock and
 * turns on gravity for rampUp. The other trigger waits for rampUp to land, then swaps in rampDown
 * with 30 particles and a crash, and gives movement back. Start shows the fallen ramp at once if
 * the flag is already set.
 */
using UnityEngine;

public class FallingRampRock : MonoBehaviour {

	public GameObject rampUp;
	public GameObject rampDown;
	public ParticleSystem particles;
	public GameObject player;
	public AudioClip crash;
	public AudioClip rumble;
	
	private Rigidbody rigidBody;
	private PlayerMove playerMove;

	private bool fell;
	
	public bool topCube;

	// Use this for initialization
	void Start () 
	{

		fell = GameControl.control.fallenRock;
		
		if (fell){
			rampDown.gameObject.SetActive(true);
			rampUp.gameObject.SetActive(false);
			
			Destroy(gameObject);
		}

		rigidBody = rampUp.GetComponent<Rigidbody>();
		
		playerMove = player.GetComponent<PlayerMove>();
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject == rampUp && !topCube)
		{
			playerMove.enabled = true;

			particles.Emit(30);
			rampDown.gameObject.SetActive(true);
			
			AudioSource.PlayClipAtPoint(crash, transform.position);
	
			rampUp.gameObject.SetActive(false);

			Destroy(gameObject);
		}
		
		if (other.transform.tag == "Player" && topCube)
		{
		    playerMove.enabled = false;
			GameControl.control.fallenRock = true;
			
			AudioSource.PlayClipAtPoint(rumble, transform.position);
						
			playerMove.animator.SetFloat("DistanceToTarget", 0f);
			rigidBody.useGravity = true;
			
			Destroy(gameObject);
		}
	}

}

/*
 * Turns the reverb zone on while the listener is below y = 0 and off while above; at exactly 0 it
 * keeps its previous state.
 */
using UnityEngine;

public class UnderwaterSound : MonoBehaviour {
	
	public GameObject listener;
	
	private AudioSource audioSource;
	private AudioReverbZone audioReverbZone;
	
	
	void Start () {
		audioSource = gameObject.GetComponent<AudioSource>();
		audioReverbZone = GetComponent<AudioReverbZone>();
	}
	
	// Update is called once per frame
	void Update () {
		if (listener.transform.position.y < 0) {
			audioReverbZone.enabled = true;
		}
		if (listener.transform.position.y > 0) {
			audioReverbZone.enabled = false;
		}
	}
}

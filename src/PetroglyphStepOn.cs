/*
 * Makes this tile one step in a floor sequence. Entering it moves the counter shared through
 * PetroglyphPuzzle to turnTo when the counter equals shouldBe, and resets it to 0 otherwise.
 * Leaving while the counter is 5 removes the rock, swaps the talk objects and emits particles. If
 * pearls[18] is already set, Start hides the puzzle, the rock and this tile.
 */
using UnityEngine;

public class PetroglyphStepOn : MonoBehaviour {
	public GameObject puzzle;
	private PetroglyphPuzzle petroglyphPuzzle;
	public AudioClip right, wrong, boom;
	public int shouldBe;
	public int turnTo;
	public GameObject rock;
	public ParticleSystem particles;
	public GameObject talkBefore, talkAfter;

	// Use this for initialization
	void Start () {
		petroglyphPuzzle = puzzle.GetComponent<PetroglyphPuzzle> ();
		if (GameControl.control.pearls [18] == true) {
			talkBefore.gameObject.SetActive(false);
			puzzle.gameObject.SetActive(false);
			rock.gameObject.SetActive(false);
			gameObject.SetActive(false);
		} else {
			talkAfter.gameObject.SetActive(false);
		}
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.transform.tag == "Player"){
			if(petroglyphPuzzle.step != shouldBe){
				// There is no wrong sound at step 0, so missteps before the sequence starts are
				// silent. For example, a tile with shouldBe 2 entered at step 1 plays wrong and
				// resets the counter to 0.
				if (petroglyphPuzzle.step > 0){
					AudioSource.PlayClipAtPoint(wrong, transform.position);
				}
				petroglyphPuzzle.step = 0;
			}
			else if (petroglyphPuzzle.step == shouldBe){
				if (petroglyphPuzzle.step > 0){
					AudioSource.PlayClipAtPoint(right, transform.position);
				}
				petroglyphPuzzle.step = turnTo;
			}
		}
	}
	
	void OnTriggerExit(Collider other) {
		if(other.transform.tag == "Player" && petroglyphPuzzle.step == 5){
			AudioSource.PlayClipAtPoint(boom, transform.position);
			rock.gameObject.SetActive(false);
			talkBefore.gameObject.SetActive(false);
			talkAfter.gameObject.SetActive(true);
			particles.Emit(30);
		}
	}

}

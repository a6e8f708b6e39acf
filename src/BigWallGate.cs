/*
 * Opens a wall gate once and records it in GameControl.control.wallGate. On Start a stored true
 * hides the buttons, gate, theOther, the before text and this trigger; otherwise only the after
 * text is hidden.
 */
using UnityEngine;

public class BigWallGate : MonoBehaviour {

    public GameObject buttonUp1, buttonUp2, gate, theOther, sayBefore, sayAfter;
    public AudioClip buttonDown;

    void Start()
    {
        if (GameControl.control.wallGate)
        {
            sayBefore.gameObject.SetActive(false);
            buttonUp1.gameObject.SetActive(false);
            buttonUp2.gameObject.SetActive(false);
            gate.gameObject.SetActive(false);
            theOther.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
        else
        {
            sayAfter.gameObject.SetActive(false);
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // The flag is stored first so later Start calls take the opened branch; the remaining
            // steps match that branch, plus showing the after text and playing the button sound.
            GameControl.control.wallGate = true;
            sayBefore.gameObject.SetActive(false);
            sayAfter.gameObject.SetActive(true);
            AudioSource.PlayClipAtPoint(buttonDown, transform.position);
            buttonUp1.gameObject.SetActive(false);
            buttonUp2.gameObject.SetActive(false);
            gate.gameObject.SetActive(false);
            theOther.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }
    }
}

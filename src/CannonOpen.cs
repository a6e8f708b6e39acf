/*
 * Hides this object once a key is held: keyItem starts from GameControl.control.keyHave, and
 * pressing K also sets it.
 */
using UnityEngine;

public class CannonOpen : MonoBehaviour {

    public bool keyItem;

    void Start ()
    {
        keyItem = GameControl.control.keyHave;
    }
	
	void Update () {

        if (Input.GetKeyDown(KeyCode.K))
        {
            keyItem = true;
        }
        if (keyItem)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }
    }
}

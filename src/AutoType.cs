/*
 * Types out a UI Text's starting string one character at a time: Start saves and clears the text,
 * then a coroutine appends each character, with an optional sound, and pauses.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class AutoType : MonoBehaviour
{
    public AudioClip sound;
    string message;
    public float letterPause = 0.2f;

    // Use this for initialization
    void Start()
    {
        message = GetComponent<Text>().text;
        GetComponent<Text>().text = string.Empty;

        StartCoroutine(TypeText());
    }

    IEnumerator TypeText()
    {
        foreach (char letter in message.ToCharArray())
        {
            GetComponent<Text>().text += letter;

            if (sound)
            {
                GetComponent<AudioSource>().PlayOneShot(sound);
            }
            // Yields one frame before the timed wait, so each character takes one frame plus
            // letterPause seconds.
            yield return 0;
            yield return new WaitForSeconds(letterPause);
        }
    }
}

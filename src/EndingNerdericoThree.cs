/*
 * Runs an ending cutscene as a state machine on order, which Update and FixedUpdate share.
 * FixedUpdate slides the girl in at order 0 and sets order 1. Update alternates the speaker label
 * across twelve dialogue lines on Jump or tomato presses, showing the shocked and then crying
 * portraits, and sets order 42 after the last line. The girl then stays put while the nerd steps
 * right and the fader darkens. At order 43 the score scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndingNerdericoThree : MonoBehaviour {

    public GameObject girl;
    public GameObject girlshock;
    public GameObject girlcry;
    public GameObject nerd;

    public GameObject panel;

    public Text person;
    Text personx;
    int count;

    public Image fader;
    public float faderAlpha;

    public Text saying;
    public Text saying2;
    public Text saying3;
    public Text saying4;
    public Text saying5;
    public Text saying6;
    public Text saying7;
    public Text saying8;
    public Text saying9;
    public Text saying10;
    public Text saying11;
    public Text saying12;
    public Text saying13;

    Text sayingx;

    float girlwalk = -200;
    float girlheight;
    /// <summary>
    /// Here this is never read from the nerd's position. It starts at 0 and counts the nerd's exit
    /// steps.
    /// </summary>
    float nerdwalk;
    float nerdheight;

    public Vector3 savePos;

    int order;

    void Start()
    {
        girlheight = girl.gameObject.transform.position.y;
        nerdheight = nerd.gameObject.transform.position.y;
        // Records ending type 1 in the shared GameControl as soon as the scene starts.
        GameControl.control.endingType = 1;

    }

    void Update()
    {
        if (order > 15)
        {
            fader.color = new Color(0f, 0f, 0f, faderAlpha);
        }

        if (order >= 1 && count <= 500)
        {
            count++;
        }

        if (order == 1 && count >= 5)
        {
            if (Input.GetButtonDown("Jump")||Input.GetButtonDown("tomato"))
            {
                person.text = "Nerderico:";
                saying.gameObject.SetActive(false);
                saying2.gameObject.SetActive(true);
                order = 2;
                count = 0;
            }
        }

        if (order == 2 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Zissi:";
                saying2.gameObject.SetActive(false);
                saying3.gameObject.SetActive(true);
                order = 3;
                count = 0;
            }
        }

        if (order == 3 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Nerderico:";
                saying3.gameObject.SetActive(false);
                saying4.gameObject.SetActive(true);
                order = 4;
                count = 0;
            }
        }

        if (order == 4 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                saying4.gameObject.SetActive(false);
                saying5.gameObject.SetActive(true);
                order = 5;
                count = 0;
            }
        }
        if (order == 5 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Zissi:";
                girlshock.gameObject.SetActive(true);
                saying5.gameObject.SetActive(false);
                saying6.gameObject.SetActive(true);
                order = 6;
                count = 0;
            }
        }

        if (order == 6 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Nerderico:";
                saying6.gameObject.SetActive(false);
                saying7.gameObject.SetActive(true);
                order = 7;
                count = 0;
            }
        }
        if (order == 7 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Zissi:";
                // Swaps the shocked portrait for the crying one, so only one of them is active
                // from here on.
                girlshock.gameObject.SetActive(false);
                girlcry.gameObject.SetActive(true);
                saying7.gameObject.SetActive(false);
                saying8.gameObject.SetActive(true);
                order = 8;
                count = 0;
            }
        }
        if (order == 8 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                saying8.gameObject.SetActive(false);
                saying9.gameObject.SetActive(true);
                order = 9;
                count = 0;
            }
        }
        
        if (order == 9 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Nerderico:";
                saying9.gameObject.SetActive(false);
                saying10.gameObject.SetActive(true);
                order = 10;
                count = 0;
            }
        }

        if (order == 10 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Zissi:";
                saying10.gameObject.SetActive(false);
                saying11.gameObject.SetActive(true);
                order = 11;
                count = 0;
            }

        }
        if (order == 11 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Nerderico:";
                saying11.gameObject.SetActive(false);
                saying12.gameObject.SetActive(true);
                order = 12;
                count = 0;
            }

        }

        if (order == 12 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                // A single space blanks the speaker label, and order 42 hands control to
                // FixedUpdate for the exit.
                person.text = " ";
                saying12.gameObject.SetActive(false);
                order = 42;
                count = 0;
            }

        }


    }

    void FixedUpdate()
    {
        if (girlwalk <= 250 && order == 0)
        {
            // The girl's x moves relative to itself by -girlwalk each step: +200, +180 and so on
            // down to 0, then -20 up to -240. That is a net shift of -460 over 23 fixed steps
            // before order 1.
            girl.transform.position = new Vector2(girl.transform.position.x - girlwalk, girlheight);
            girlwalk += 20f;
        }
        if (girlwalk >= 250 && order == 0)
        {
            person.gameObject.SetActive(true);
            order = 1;
        }
        // Only orders 42 and 43 exceed 13, so the nerd moves only after the dialogue. He goes 3
        // units right per step while nerdwalk counts 0 to 119, so he stops after 119 steps, 357
        // units from where he started.
        if (order>13 && nerdwalk < 119)
        {
            nerdwalk +=1;
            nerd.transform.position = new Vector2(nerd.transform.position.x+3, nerdheight);
        }

        // nerdwalk passes 75 on the 76th exit step, so the state moves to 43 then. The nerd keeps
        // walking because the movement test above still holds in order 43.
        if (order == 42 && nerdwalk>75)
        {
            order = 43;
            count = 0;
            Debug.Log("Did it");
        }

        if (order == 43 && count>=5)
        {
            Application.LoadLevel("Ending_Score_01");
        }

        // The fade starts at the 20th exit step and adds 0.03 per fixed step, so alpha passes 1 on
        // the 34th increment, around step 53. That is after order 43 begins at step 76 and about
        // five frames before the load.
        if (order > 41 && nerdwalk >= 20)
        {
            faderAlpha = faderAlpha + 0.03f;
        }

    }
}

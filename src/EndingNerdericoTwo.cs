/*
 * Plays an ending cutscene as a state machine on order, which Update and FixedUpdate share.
 * FixedUpdate slides the girl in at order 0 and sets order 1. Update moves through twelve dialogue
 * lines on Jump or tomato presses; one line advances by itself after a delay, and the last line
 * sets order 42. From order 9 the girl accelerates right for the rest of the scene. From order 42
 * the nerd slides left and the fade is timed by count, and at order 43 the score scene loads after
 * a longer wait than the other endings.
 */
using UnityEngine;
using UnityEngine.UI;
public class EndingNerdericoTwo : MonoBehaviour {

    public GameObject girl;
    public GameObject girlsmile;
    public GameObject girlhappy;
    public GameObject nerdTurn;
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
    float nerdwalk;
    float nerdheight;

    public Vector3 savePos;

    int order;

    void Start()
    {
        girlheight = girl.gameObject.transform.position.y;
        nerdwalk = nerd.transform.position.x;
        nerdheight = nerd.gameObject.transform.position.y;

        // Records ending type 2 in the shared GameControl as soon as the scene starts.
        GameControl.control.endingType = 2;

    }

    void Update()
    {
        if (order > 15)
        {
            fader.color = new Color(0f, 0f, 0f, faderAlpha);
        }
        // count stops at 501 so an idle scene cannot overflow the counter.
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
                person.text = "Zissi:";
                girlsmile.gameObject.SetActive(true);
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
                person.text = "Nerderico:";
                saying5.gameObject.SetActive(false);
                saying6.gameObject.SetActive(true);
                order = 6;
                count = 0;
            }
        }

        // The only step that needs no button: after 49 frames in state 6 it shows Zissi's next
        // line by itself.
        if (order == 6 && count >= 49)
        {
            person.text = "Zissi:";
            saying6.gameObject.SetActive(false);
            saying7.gameObject.SetActive(true);
            order = 7;
            count = 0;
        }
        if (order == 7 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                girlsmile.gameObject.SetActive(false);
                girlhappy.gameObject.SetActive(true);
                saying7.gameObject.SetActive(false);
                saying8.gameObject.SetActive(true);
                // Resets girlwalk from 260, the value left by the walk-in, to 0 so that it serves
                // as a speed. She does not move yet, because the walk-out block in FixedUpdate
                // starts only at order 9.
                girlwalk = 0;
                order = 8;
                count = 0;
            }
        }
        if (order == 8 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = "Nerderico:";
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
            // The girl's x moves by -girlwalk each step: +200 down to 0, then -20 to -240, a net
            // -460 over 23 steps.
            girl.transform.position = new Vector2(girl.transform.position.x - girlwalk, girlheight);
            girlwalk += 20f;
        }
        if (girlwalk >= 250 && order == 0)
        {
            person.gameObject.SetActive(true);
            order = 1;
        }

        // The nerd moves only after the dialogue, going 10 units left per fixed step from his
        // starting x.
        if (order >=42)
        {
            nerdwalk -= 10;
            nerd.transform.position = new Vector2(nerdwalk, nerdheight);
        }

        // Worked: the girl moves right by 0, 1, 2 and so on. After the reset girlwalk only grows,
        // so the test >= -100 stays true and she keeps speeding up through orders 9 to 43.
        if (order >=9 && girlwalk >= -100)
        {
            girl.transform.position = new Vector2(girl.transform.position.x + girlwalk, girlheight);
            girlwalk += 1f;
        }
        // girlwalk passes 301 on the 302nd step from order 9. If that happened during the
        // dialogue, order 42 moves to 43 on its first fixed step.
        if (order == 42 && girlwalk>301)
        {
            order = 43;
            count = 0;
        }

        // count is reset to 0 on entering order 43, so this waits 175 Update frames there.
        if (order == 43 && count>=175)
        {
            Application.LoadLevel("Ending_Score_01");
        }

        // The fade runs only while count > 100. Because count restarts at 0 in order 43, it
        // darkens between frames 101 and 175 of that state, before the load above.
        if (order > 41 && count>100)
        {
            faderAlpha = faderAlpha + 0.07f;
        }

    }
}

/*
 * Plays an ending cutscene as a state machine on order, which Update and FixedUpdate share.
 * FixedUpdate slides the girl in at order 0 and sets order 1. Update steps through ten dialogue
 * lines on Jump or tomato presses, changing the speaker label and portraits, and sets order 42
 * after the last line. From order 9 on, the nerd slides left each fixed step. At order 42 the girl
 * accelerates right while the fader darkens, and at order 43 the score scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
public class EndingNerderico : MonoBehaviour {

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

        // Records ending type 2 in the shared GameControl as soon as the scene starts, before any
        // dialogue.
        GameControl.control.endingType = 2;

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

        // As in every step, count >= 5 stops the order 2 block below from firing on this same
        // press, since that block runs later in this Update.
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
                person.text = "Nerderico:";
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
                person.text = "Zissi:";
                // The turned nerd sprite appears here, and from the next state FixedUpdate also
                // starts moving the nerd.
                nerdTurn.gameObject.SetActive(true);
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
                girlsmile.gameObject.SetActive(false);
                girlhappy.gameObject.SetActive(true);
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
                person.text = " ";
                // Resets girlwalk from 260, the value left by the walk-in, to 0 so that it serves
                // as the walk-out speed, which starts at rest.
                girlwalk = 0;
                saying10.gameObject.SetActive(false);
                order = 42;
                count = 0;
            }

        }


    }

    void FixedUpdate()
    {
        if (girlwalk <= 250 && order == 0)
        {
            // The girl's x moves relative to itself by -girlwalk each step. Worked: she shifts
            // +200, +180 and so on down to 0, then -20 up to -240, a net shift of -460 over 23
            // fixed steps before order 1.
            girl.transform.position = new Vector2(girl.transform.position.x - girlwalk, girlheight);
            girlwalk += 20f;
        }
        if (girlwalk >= 250 && order == 0)
        {
            person.gameObject.SetActive(true);
            order = 1;
        }

        // Covers orders 9, 10, 42 and 43, so the nerd keeps moving left 10 units per fixed step
        // from its starting x for the rest of the scene.
        if (order >=9)
        {
            nerdwalk -= 10;
            nerd.transform.position = new Vector2(nerdwalk, nerdheight);
        }

        // Accelerating walk-out: the girl moves right by 0, 2, 4 and so on up to 300. girlwalk
        // then reads 302, and the next check sets order 43 after 151 steps and a total shift of
        // 22650.
        if (order == 42 && girlwalk >= -100)
        {
            girl.transform.position = new Vector2(girl.transform.position.x + girlwalk, girlheight);
            girlwalk += 2f;
        }
        if (order == 42 && girlwalk>301)
        {
            order = 43;
            count = 0;
        }

        if (order == 43 && count>=5)
        {
            Application.LoadLevel("Ending_Score_01");
        }

        // The fade starts when girlwalk reaches 210, on the 105th walk-out step, and adds 0.07 per
        // fixed step. It continues in order 43 because girlwalk stays at 302.
        if (order > 41 && girlwalk >= 210)
        {
            faderAlpha = faderAlpha + 0.07f;
        }

    }
}

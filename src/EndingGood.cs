/*
 * Runs a scripted ending cutscene as a state machine on the integer order, which Update and
 * FixedUpdate share. FixedUpdate walks the girl in at order 0 and sets order 1. Update then shows
 * one dialogue line per Jump or tomato press through order 11, swapping the active Text objects,
 * portraits and speaker label, and finally sets order 42. FixedUpdate walks her back out and fades
 * the black fader, and at order 43 it loads one of two scenes chosen by the fallGuy flag copied
 * from GameControl in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Threading;

public class EndingGood : MonoBehaviour {

    public GameObject girl;
    public GameObject girlshock;
    public GameObject girlworry;
    public GameObject girlhappy;

    public GameObject grandma;
    public GameObject grandmahappy;

    public GameObject panel;

    public Text person;
    Text personx;
    /// <summary>
    /// Frames spent in the current dialogue state; Update increments it while order is at least 1,
    /// and every advance resets it to 0.
    /// </summary>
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
    float grandmawalk;
    float grandmaheight;

    int pearlNumber;

    public Vector3 savePos;

    /// <summary>
    /// Cutscene state: 0 is the walk-in, 1 to 11 are dialogue lines, 42 is the walk-out and 43
    /// loads the next scene.
    /// </summary>
    int order;

    public AudioClip knock;

    bool fallGuy;

    void Start()
    {
        pearlNumber = GameControl.control.totalpearls;

        grandmawalk = grandma.gameObject.transform.position.x;
        grandmaheight = grandma.gameObject.transform.position.y;
        girlheight = girl.gameObject.transform.position.y;

        fallGuy = GameControl.control.fallGuy;
    }

    void Update()
    {
        if (order > 15)
        {
            fader.color = new Color(0f, 0f, 0f, faderAlpha);
        }

        if (order >= 1 && count <=500)
        {
            count++;
        }

        // The count >= 5 gate keeps one press from cascading. After this step sets order 2 and
        // count 0, the order 2 block below runs in the same Update with the same GetButtonDown
        // result and fails only on count. It also forces at least five frames between lines.
        if (order == 1 && count >=5)
        {
            if (Input.GetButtonDown("Jump")||Input.GetButtonDown("tomato"))
            {
                person.text = "Grandma:";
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
                grandmahappy.gameObject.SetActive(true);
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
                person.text = "Zissi:";
                grandmahappy.gameObject.SetActive(false);
                girlhappy.gameObject.SetActive(true);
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
                person.text = "Grandma:";
                girlhappy.gameObject.SetActive(false);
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
                grandmahappy.gameObject.SetActive(true);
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
                person.text = "Zissi:";
                grandmahappy.gameObject.SetActive(false);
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
                person.text = "Grandma:";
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
                AudioSource.PlayClipAtPoint(knock, this.transform.position);
                saying10.gameObject.SetActive(false);
                // Blocks the main thread for 800 ms right after starting the one-shot knock, so
                // the screen does not change until the sleep ends and saying13 is drawn.
                Thread.Sleep(800);
                person.text = "Zissi:";
                saying13.gameObject.SetActive(true);
                order = 11;
                count = 0;
            }
        }
        if (order == 11 && count >= 5)
        {
            if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
            {
                person.text = " ";
                saying13.gameObject.SetActive(false);
                order = 42;
                count = 0;
            }

        }



    }

    void FixedUpdate()
    {
        // Worked: girlwalk goes -200, -180 and so on, and the girl is placed at each value. After
        // she is placed at 240 it becomes 260, so the next check sets order 1 in the same step, 23
        // fixed steps in all.
        if (girlwalk <= 250 && order == 0)
        {
            girl.transform.position = new Vector2(girlwalk, girlheight);
            girlwalk += 20f;
        }
        if (girlwalk >= 250 && order == 0)
        {
            person.gameObject.SetActive(true);
            order = 1;
        }
        // The walk-out starts from 260, the value left by the walk-in, and drops 15 per step: 260,
        // 245 and so on down to -190. girlwalk is then -205 and the next check sets order 43,
        // after 31 steps.
        if (order == 42 && girlwalk >= -200)
        {
            girl.transform.position = new Vector2(girlwalk, girlheight);
            girlwalk -= 15f;
        }
        if (order == 42 && girlwalk<-200)
        {
            order = 43;
            count = 0;
        }

        // count is advanced by Update, so this waits about five rendered frames after order 43 is
        // reached before loading.
        if (order == 43 && count>=5)
        {
            if (fallGuy)
                Application.LoadLevel("Ending_Arrest_01");
            else
                Application.LoadLevel("Ending_Nerderico_02");
        }   

        // Fading starts once girlwalk reaches -10, on the 18th walk-out step, and adds 0.07 per
        // fixed step, so alpha passes 1 on the 15th increment. It keeps rising in order 43 because
        // girlwalk stays at -205.
        if (order >41 && girlwalk <= 0)
        {
            faderAlpha = faderAlpha + 0.07f;
        }

    }


}

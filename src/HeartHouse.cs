/*
 * Plays a scripted conversation: a character walks in from the left in FixedUpdate, Update steps
 * through a chain of Text objects one button press at a time, and after the last line the
 * character walks back out while a black overlay fades in and the beach scene loads. The integer
 * order is the state both loops share: FixedUpdate moves it from 0 to 1 and from 42 to 43, and
 * Update moves it through every dialog step in between. Start reads three heart flags from
 * GameControl.control once and turns them into whatSay, which picks the middle branch of the
 * dialog, while count adds a frame delay between steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeartHouse : MonoBehaviour {

    public GameObject girl;
    public GameObject girlsmile;
    public GameObject hintguy;
    public GameObject panel;
    public Text person;

    /// <summary>
    /// Frames since the last dialog step or since the walk out ended; Update adds one per frame
    /// while order is at least 1 and stops at 501, so the &gt;= 5 and &gt;= 100 checks stay true
    /// once they are reached.
    /// </summary>
    private int count = 0;
    public Text saying;
    /// <summary>
    /// Each line of dialog is its own Text object, shown or hidden with SetActive: saying to
    /// saying4 are the shared opening, then saying5-6 for whatSay 0, saying8-10 for 1, saying11-14
    /// for 2 and saying15-18 for 3, with saying7 as the closing line for branches 0 to 2.
    /// </summary>
    public Text saying2, saying3, saying4, saying5, saying6, saying7, saying8, saying9, saying10, saying11, saying12, saying13, saying14, saying15, saying16,saying17,saying18,saying19,saying20,saying21,saying22,saying23,saying24,saying25;

    public Image fader;
    /// <summary>
    /// FixedUpdate raises this by 0.05 per physics step during the exit, so it passes 1 after 20
    /// steps; Update copies it into fader.color only once order is above 40.
    /// </summary>
    public float faderAlpha = 0f;

    /// <summary>
    /// The character's x position, moved by 20 per step on the way in and 15 on the way out; -200
    /// is both the start and the point past which the walk out ends.
    /// </summary>
    private float girlwalk = -200f;
    private float girlheight;

    /// <summary>
    /// 0 walking in, 1 to 8 dialog steps, 40 and 41 closing line, 42 walking out, 43 waiting to
    /// load.
    /// </summary>
    private int order = 0; // tracks the order of dialog
    private bool heart1, heart2, heart3;
    /// <summary>
    /// Dialog branch 0 to 3, used from order 4 onward and set only in Start.
    /// </summary>
    private int whatSay;

	// Use this for initialization
	void Start () {
        heart1 = GameControl.control.heart1;
        heart2 = GameControl.control.heart2;
        heart3 = GameControl.control.heart3;

        // Later checks overwrite earlier ones, so the first missing heart decides: with heart1
        // true and heart2 and heart3 false, whatSay becomes 2 and then 1, a missing heart1 always
        // ends at 0, and 3 remains only when all three are true.
        if (heart1 == true && heart2 == true && heart3 == true) { whatSay = 3; }
        if (heart3 == false) { whatSay = 2; }
        if (heart2 == false) { whatSay = 1; }
        if (heart1 == false) { whatSay = 0; }

        // Saved once so the character keeps its starting height while FixedUpdate rewrites only x.
        girlheight = girl.gameObject.transform.position.y;
    }
	
	// Update is called once per frame
	void Update () {

        // Set every frame during the exit so the overlay follows faderAlpha as FixedUpdate raises
        // it.
        if (order > 40) { fader.color = new Color(0f, 0f, 0f, faderAlpha); }

        if (order >= 1 && count <= 500) { count += 1; }

        // Every step waits for count to reach 5 and then for a Jump or tomato press. Resetting
        // count to 0 is what stops one press from running through several steps: GetButtonDown
        // stays true for the whole frame, and the blocks that follow would otherwise match the new
        // order in that same Update.
        if (order == 1)
        {
            if (count >= 5)
            {
                if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                {
                    person.text = "Zissi:";
                    // The smiling image stays visible while saying2 and saying3 show, and is
                    // hidden again at step 3.
                    girlsmile.gameObject.SetActive(true);
                    saying.gameObject.SetActive(false);
                    saying2.gameObject.SetActive(true);
                    order = 2;
                    count = 0;
                }
            }
        }
        if (order == 2)
        {
            if (count >= 5)
            {
                if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                {
                    person.text = "Heart Guy:";
                    saying2.gameObject.SetActive(false);
                    saying3.gameObject.SetActive(true);
                    order = 3;
                    count = 0;
                }
            }
        }
        if (order == 3)
        {
            if (count >= 5)
            {
                if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                {
                    person.text = "Zissi:";
                    girlsmile.gameObject.SetActive(false);
                    saying3.gameObject.SetActive(false);
                    saying4.gameObject.SetActive(true);
                    order = 4;
                    count = 0;
                }
            }
        }
        // Each branch handles order 4 and up, but only the block matching whatSay reacts; branches
        // 0 to 2 end by jumping to 40 to reach the shared closing line.
        if (whatSay == 0)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Heart Guy:";
                        saying4.gameObject.SetActive(false);
                        saying5.gameObject.SetActive(true);
                        order = 5;
                        count = 0;
                    }
                }
            }
            if (order == 5)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying5.gameObject.SetActive(false);
                        saying6.gameObject.SetActive(true);
                        // 40 instead of 6, so this short branch goes straight to the closing step.
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        if (whatSay == 1)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Heart Guy:";
                        saying4.gameObject.SetActive(false);
                        saying8.gameObject.SetActive(true);
                        order = 5;
                        count = 0;
                    }
                }
            }
            if (order == 5)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying8.gameObject.SetActive(false);
                        saying9.gameObject.SetActive(true);
                        order = 6;
                        count = 0;
                    }
                }
            }
            if (order == 6)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying9.gameObject.SetActive(false);
                        saying10.gameObject.SetActive(true);
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        if (whatSay == 2 )
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Heart Guy:";
                        saying4.gameObject.SetActive(false);
                        saying11.gameObject.SetActive(true);
                        order = 5;
                        count = 0;
                    }
                }
            }
            if (order == 5)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying11.gameObject.SetActive(false);
                        saying12.gameObject.SetActive(true);
                        order = 6;
                       count = 0;
                    }
                }
            }
            if (order == 6)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                       person.text = "Zissi:";
                       saying12.gameObject.SetActive(false);
                       saying13.gameObject.SetActive(true);
                       order = 7;
                      count = 0;
                     }
                 }
             }
             if (order == 7)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                       person.text = "Heart Guy:";
                       saying13.gameObject.SetActive(false);
                       saying14.gameObject.SetActive(true);
                       order = 40;
                       count = 0;
                     }
                 }
             }
        }
        // The all-hearts branch is the longest and ends at order 8 by going directly to 42, so it
        // skips saying7 and the closing steps at 40 and 41.
        if (whatSay == 3)
        {
           if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Heart Guy:";
                        saying4.gameObject.SetActive(false);
                        saying15.gameObject.SetActive(true);
                        order = 5;
                        count = 0;
                    }
                }
            }
            if (order == 5)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Zissi:";
                        saying15.gameObject.SetActive(false);
                        saying16.gameObject.SetActive(true);
                        order = 6;
                        count = 0;
                    }
                }
            }
            if (order == 6)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Heart Guy:";
                        saying16.gameObject.SetActive(false);
                        saying17.gameObject.SetActive(true);
                        order = 7;
                        count = 0;
                    }
                }
            }
            if (order == 7)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Zissi:";
                        saying17.gameObject.SetActive(false);
                        saying18.gameObject.SetActive(true);
                        order = 8;
                        count = 0;
                    }
                }
            }
            if (order == 8)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        // An empty speaker label before the walk out, as at the end of the closing
                        // step.
                        person.text = "";
                        saying18.gameObject.SetActive(false);
                        order = 42;
                        count = 0;
                    }
                }
            }
        }
        // Hides every final line the branches can leave showing, since only the one for the
        // current whatSay is active; SetActive(false) on an already inactive object does nothing.
        if (order == 40)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        person.text = "Zissi:";
                        saying6.gameObject.SetActive(false);
                        saying10.gameObject.SetActive(false);
                        saying14.gameObject.SetActive(false);
                        saying14.gameObject.SetActive(false);
                        saying7.gameObject.SetActive(true);
                        order = 41;
                        count = 0;
                    }
                }
            }
            if (order == 41)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        // Moving to 42 hands control to FixedUpdate, which starts the walk out.
                        person.text = "";
                        saying7.gameObject.SetActive(false);
                        order = 42;
                        count = 0;
                    }
                }
            }
    }

    /// <summary>
    /// Runs on the fixed physics step, so walking speed and fade speed are per physics step rather
    /// than per rendered frame.
    /// </summary>
    void FixedUpdate()
    {
        // Walk in: positions -200, -180, up to 240; after that move girlwalk is 260, which the
        // next check sees in the same call and starts the dialog.
        if (girlwalk <= 250 && order == 0)
        {
            // Assigning a Vector2 to position sets z to 0.
            girl.transform.position = new Vector2(girlwalk, girlheight);
            girlwalk = girlwalk + 20f;
        }
        if (girlwalk >= 250 && order == 0) { person.gameObject.SetActive(true); order = 1; }

        // Walk out from 260 in steps of 15: the last position set is -190, leaving girlwalk at
        // -205, which moves order to 43.
        if (order == 42 && girlwalk >= -200)
        { 
        girl.transform.position = new Vector2(girlwalk, girlheight);
        girlwalk = girlwalk - 15f;
        }
        if (girlwalk < -200  && order == 42)
            {
          order = 43;
            // Restarts count so the 100-frame wait before loading begins here; Update keeps
            // counting because order is above 1.
            count = 0;
        }
        if (order == 43 && count >= 100)
        {
            // These values are stored on the shared GameControl.control object just before the
            // scene is replaced.
            GameControl.control.charX = -56.25f;
            GameControl.control.charY = 5.86f;
            GameControl.control.charZ = 8.82f;
            Application.LoadLevel("BeachLevelTry08");
        }
        // The fade starts once girlwalk reaches 0 or below, first at -10 after 18 steps out, and
        // keeps rising during order 43 while the load waits.
        if (order > 40 && girlwalk <= 0) { faderAlpha += .05f; }

    }

   
}

/*
 * Plays a scripted hint conversation: a character walks in from the left on the physics step,
 * Update advances through Text objects on button presses, and after the closing line the character
 * walks back out while a black overlay fades in and the beach scene loads. The integer order links
 * both loops, and count adds a frame delay between steps and before the load. Start reads item
 * flags and a trial value from GameControl.control once and reduces them to whatSay, which picks
 * one of eight middle branches; every branch ends at order 40 and shares saying7 as its closing
 * line.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintHouseOne : MonoBehaviour {

    public GameObject girl;
    public GameObject girlsmile;
    public GameObject hintgirl;
    public GameObject panel;
    public Text person;

    /// <summary>
    /// Frames since the last dialog step or since the walk out ended; Update adds one per frame
    /// while order is at least 1 and stops at 501, so the &gt;= 5 and &gt;= 100 checks stay true
    /// once reached.
    /// </summary>
    private int count = 0;
    public Text saying;
    /// <summary>
    /// Each dialog line is its own Text object toggled with SetActive: saying to saying4 are the
    /// shared opening, then per whatSay 0 uses saying5-6, 1 uses saying8-9, 2 uses saying10-12, 3
    /// uses saying13-14, 4 uses saying15-16, 5 uses saying17-19, 6 uses saying20-22 and 7 uses
    /// saying23-25; the last of each group is what the order 40 step hides.
    /// </summary>
    public Text saying2, saying3, saying4, saying5, saying6, saying7, saying8, saying9, saying10, saying11, saying12, saying13, saying14, saying15, saying16,saying17,saying18,saying19,saying20,saying21,saying22,saying23,saying24,saying25;

    public Image fader;
    /// <summary>
    /// Raised by 0.05 per physics step during the exit, passing 1 after 20 steps; Update writes it
    /// into fader.color only once order is above 40.
    /// </summary>
    public float faderAlpha = 0f;

    /// <summary>
    /// The character's x position: +20 per physics step on the way in, -15 on the way out, with
    /// -200 as both the start and the point past which the walk out ends.
    /// </summary>
    private float girlwalk = -200f;
    private float girlheight;

    /// <summary>
    /// 0 walking in, 1 to 6 dialog steps, 40 and 41 closing line, 42 walking out, 43 waiting to
    /// load.
    /// </summary>
    private int order = 0; // tracks the order of dialog
    /// <summary>
    /// Copied only in Start, so changes to GameControl.control during this scene do not alter the
    /// branch.
    /// </summary>
    private bool tomato, shoes, feather, leaf, bubbles, key;
    /// <summary>
    /// Read from GameControl.control.trial; here only whether it is at most 1 matters.
    /// </summary>
    private int target;
    /// <summary>
    /// Branch 0 to 7 used from order 4 onward.
    /// </summary>
    private int whatSay;

	// Use this for initialization
	void Start () {
        tomato = GameControl.control.tomatoHave;
        shoes = GameControl.control.shoesHave;
        target = GameControl.control.trial;
        feather = GameControl.control.featherHave;
        leaf = GameControl.control.leafHave;
        bubbles = GameControl.control.bubblesHave;
        key = GameControl.control.keyHave;

       // Later checks overwrite earlier ones, so the last matching condition wins and the priority
       // runs from tomato down to key; key only chooses between 7 and 6 when all earlier
       // conditions pass. Example: tomato, shoes and feather held, trial 3, leaf missing, bubbles
       // held, key missing: 6, then 4, and nothing after changes it, so whatSay is 4. With trial 1
       // instead, 2 wins unless shoes or tomato is missing.
       if (key == true) { whatSay = 7; }
        if (key == false) { whatSay = 6; }
        if (bubbles == false) { whatSay = 5; }
        if (leaf == false) { whatSay = 4; }
        if (feather == false) { whatSay = 3; }
        if (target <= 1) { whatSay = 2; }
        if (shoes == false) { whatSay = 1; }
        if (tomato == false) { whatSay = 0; }

        // Saved once so the character keeps its starting height while FixedUpdate moves only x.
        girlheight = girl.gameObject.transform.position.y;
    }

  

    // Update is called once per frame
    void Update () {

        // Set every frame during the exit so the overlay follows faderAlpha.
        if (order > 40) { fader.color = new Color(0f, 0f, 0f, faderAlpha); }

        // Counting starts at order 1, when the character arrives, and continues through the load
        // wait.
        if (order >= 1 && count <= 500) { count += 1; }

        // Every step needs count at 5 or more plus a Jump or tomato press. Resetting count to 0 on
        // each advance keeps one press from running through several steps, because GetButtonDown
        // stays true for the whole frame and the blocks that follow would otherwise match the new
        // order in the same Update.
        if (order == 1)
        {
            if (count >= 5)
            {
                if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                {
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
                    saying3.gameObject.SetActive(false);
                    saying4.gameObject.SetActive(true);
                    order = 4;
                    count = 0;
                }
            }
        }
        // Branch blocks pick up at order 4; only the one matching whatSay reacts, so the same
        // order numbers 5 and 6 mean different lines in each branch.
        if (whatSay == 0)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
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
                        // Jumping to 40 skips the unused middle numbers and joins the shared
                        // closing step.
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
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        // The trial branch has three lines, so it runs one step longer before reaching 40.
        if (whatSay == 2)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying4.gameObject.SetActive(false);
                        saying10.gameObject.SetActive(true);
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
                        saying10.gameObject.SetActive(false);
                        saying11.gameObject.SetActive(true);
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
                       saying11.gameObject.SetActive(false);
                       saying12.gameObject.SetActive(true);
                      order = 40;
                      count = 0;
                     }
                 }
             }
        }
        if (whatSay == 3)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying4.gameObject.SetActive(false);
                        saying13.gameObject.SetActive(true);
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
                        saying13.gameObject.SetActive(false);
                        saying14.gameObject.SetActive(true);
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        if (whatSay == 4)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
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
                        saying15.gameObject.SetActive(false);
                        saying16.gameObject.SetActive(true);
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        // Branches 5, 6 and 7 each show three lines and reach 40 from order 6.
        if (whatSay == 5)
        {
           if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying4.gameObject.SetActive(false);
                        saying17.gameObject.SetActive(true);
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
                        saying17.gameObject.SetActive(false);
                        saying18.gameObject.SetActive(true);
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
                        saying18.gameObject.SetActive(false);
                        saying19.gameObject.SetActive(true);
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        if (whatSay == 6)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying4.gameObject.SetActive(false);
                        saying20.gameObject.SetActive(true);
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
                        saying20.gameObject.SetActive(false);
                        saying21.gameObject.SetActive(true);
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
                        saying21.gameObject.SetActive(false);
                        saying22.gameObject.SetActive(true);
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        if (whatSay == 7)
        {
            if (order == 4)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying4.gameObject.SetActive(false);
                        saying23.gameObject.SetActive(true);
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
                        saying23.gameObject.SetActive(false);
                        saying24.gameObject.SetActive(true);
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
                        saying24.gameObject.SetActive(false);
                        saying25.gameObject.SetActive(true);
                        order = 40;
                        count = 0;
                    }
                }
            }
        }
        // Hides every final line a branch can leave showing, since only the current branch's is
        // active; SetActive(false) on an inactive object does nothing.
        if (order == 40)
            {
                if (count >= 5)
                {
                    if (Input.GetButtonDown("Jump") || Input.GetButtonDown("tomato"))
                    {
                        saying6.gameObject.SetActive(false);
                        saying9.gameObject.SetActive(false);
                        saying12.gameObject.SetActive(false);
                        saying14.gameObject.SetActive(false);
                        saying16.gameObject.SetActive(false);
                        saying19.gameObject.SetActive(false);
                        saying22.gameObject.SetActive(false);
                        saying25.gameObject.SetActive(false);
                        // saying7 is the closing line every branch ends on.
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
                        // Clearing the speaker and moving to 42 hands control to FixedUpdate for
                        // the walk out.
                        person.text = "";
                        saying7.gameObject.SetActive(false);
                        order = 42;
                        count = 0;
                    }
                }
            }
    }

    /// <summary>
    /// Runs on the fixed physics step, so walking and fading speed are per physics step rather than
    /// per frame.
    /// </summary>
    void FixedUpdate()
    {
        // Walk in: positions -200, -180, up to 240, after which girlwalk is 260 and the next check
        // starts the dialog in the same call.
        if (girlwalk <= 250 && order == 0)
        {
            // Assigning a Vector2 to position sets z to 0.
            girl.transform.position = new Vector2(girlwalk, girlheight);
            girlwalk = girlwalk + 20f;
        }
        // Showing the speaker label and setting order to 1 also starts count in Update.
        if (girlwalk >= 250 && order == 0) { person.gameObject.SetActive(true); order = 1; }

        // Walk out from 260 in steps of 15: the last position set is -190, leaving girlwalk at
        // -205.
        if (order == 42 && girlwalk >= -200)
        { 
        girl.transform.position = new Vector2(girlwalk, girlheight);
        girlwalk = girlwalk - 15f;
        }
        if (girlwalk < -200  && order == 42)
            {
          order = 43;
            // Restarts count so the 100-frame wait before loading begins when the character is
            // gone.
            count = 0;
        }
        if (order == 43 && count >= 100)
        {
            // Stored on the shared GameControl.control object just before the scene is replaced;
            // these are not the values HeartHouse writes.
            GameControl.control.charX = -6.916f;
            GameControl.control.charY = 3.34f;
            GameControl.control.charZ = 7.364f;
            Application.LoadLevel("BeachLevelTry08");
        }
        // The fade begins when girlwalk is at or below 0 (first at -10, 18 steps into the walk
        // out) and continues during order 43.
        if (order > 40 && girlwalk <= 0) { faderAlpha += .05f; }

    }
	
}

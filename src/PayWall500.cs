using UnityEngine;

public class PayWall500 : MonoBehaviour
{
    public GameObject coinsPearls;//this is the class that controls the coins and pearls in our possesion
    public int price;
    public AudioClip paySound;
    public AudioClip noMoney;

    private CoinsAndPearls coinsandpearls;
    private int coinage;

    public int shopName;//the int we are comparing to create and instance of the control bool of whichever shop type we are including

    public GameObject textBox;
    public GameObject textText;
    public GameObject camara;
    private CameraFollow cameraFollow;

    public GameObject beforeText;
    public GameObject afterText;

    void Start()
    {
        cameraFollow = camara.GetComponent<CameraFollow>();
        coinsandpearls = coinsPearls.GetComponent<CoinsAndPearls>();
        // Only shop numbers 0 to 4 are checked here; any other shopName leaves both texts showing
        // and the wall in place.
        for (int i = 0; i < 5; i++)
        {
            if (shopName == i)
            {
                if (GameControl.control.payWalls[i] == true)//if this shop has been accessed, remove it
                {
                    beforeText.gameObject.SetActive(false);
                    // Destroy takes effect at the end of the frame, so the paid wall disappears on
                    // load and its triggers never run.
                    Destroy(gameObject);
                }
                else//else, keep it open
                {
                    afterText.gameObject.SetActive(false);
                }
            }
        }

    }


    void OnTriggerEnter(Collider other)//upon contact with player, if we have sufficient coins
    {
        // The price is checked against the saved total, not the local counter, so both must be
        // kept in step.
        coinage = GameControl.control.totalcoins;//refer to the static value
        if (other.transform.tag == "Player" && coinage >= price)
        {//we print the price of whatever product and the amount of coins we have
            Debug.Log("buying? " + price + "coins: " + coinage);
            for (int i = 0; i < 5; i++)
            {
                if (shopName == i)//then we mark this shop as paid
                {
                    GameControl.control.payWalls[i] = true;
                }
            }
            // Both counters drop by the same amount; at 800 coins and a price of 500 each ends at
            // 300.
            coinsandpearls.coins -= price;//subtract our number from the total
            GameControl.control.totalcoins -= price;//subtract the price from the total 
            afterText.gameObject.SetActive(true);
            beforeText.gameObject.SetActive(false);
            AudioSource.PlayClipAtPoint(paySound, transform.position);
            // Once paid, the wall is removed, so the exit handler never restores the text box or
            // camera offset after a purchase.
            Destroy(gameObject);
        }
        else if (other.transform.tag == "Player" && coinage < price)//upon contact, if we don't have enough coins, whammy sound!
        {

            AudioSource.PlayClipAtPoint(noMoney, transform.position);
            textBox.SetActive(true);
            textText.SetActive(true);
            // The camera moves in closer while the warning shows and is reset to the default
            // offset on exit.
            cameraFollow.targetOffset = new Vector3(0, 0.28f, -0.9f);

        }

    }//end OnTriggerEnter

    void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")//turn the individual parts of the text box off when the player walks slightly away from the object.
        {
            textBox.SetActive(false);
            textText.SetActive(false);
            cameraFollow.targetOffset = new Vector3(0, 0.45f, -1.65f);//move back to original spot
        }
    }

}//end mainclass

using UnityEngine;

public class PearlCollect : MonoBehaviour
{
    public int pearlValue = 1;
    public AudioClip collectSound;
    public GameObject pearlNum;
    public int pearlName;//the value of this pearl in static memory
    public GameObject itemGot;
    private ItemMessage itemMessage;

    private CoinsAndPearls coinsAndPearls;
    // Start is called before the first frame update
    void Start()
    {
        itemMessage = itemGot.gameObject.GetComponent<ItemMessage>();
        coinsAndPearls = pearlNum.GetComponent<CoinsAndPearls>();
        // Pearl numbers 0 to 28 are checked; a pearl already recorded is removed when the scene
        // loads.
        for (int i = 0; i < 29; i++)
            if (pearlName == i && GameControl.control.pearls[i] == true)
            {
                Destroy(gameObject);
            }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            coinsAndPearls.pearls++;//update pearl total
            // pearlName indexes the saved array directly, so it must lie within that array's range
            // or this throws.
            GameControl.control.pearls[pearlName] = true;//if we grab it, record it
            GameControl.control.totalpearls++;
            // Deactivating rather than destroying still lets the sound play at the stored position
            // below.
            gameObject.SetActive(false);//hide
            AudioSource.PlayClipAtPoint(collectSound, transform.position);
            itemMessage.pearlTime = 300;
        }
    }//end ontriggerenter

}

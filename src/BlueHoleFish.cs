/*
 * Spawns creatures in a blue hole area while a Player-tagged collider is inside this trigger.
 * Entry creates one fish0, one fish1 and five jelly copies at fixed positions and logs; exit
 * destroys the seven copies and logs.
 */
using UnityEngine;

public class BlueHoleFish : MonoBehaviour
{
    public GameObject fish0, fish1, jelly;
    /// <summary>
    /// Field 0 is fish0, 1 is fish1 and 2–6 are jellies; each entry replaces them, so exit destroys
    /// only the latest set.
    /// </summary>
    private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2, instantiatedObj3, instantiatedObj4, instantiatedObj5, instantiatedObj6;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            instantiatedObj0 = Instantiate(fish0, new Vector3(22.36f, -4.19f, 46.83f), Quaternion.identity);
            instantiatedObj1 = Instantiate(fish1, new Vector3(22.08f, -5.83f, 45.38f), Quaternion.identity);
            // Jellies spread over heights -4.08 to -8.2, reaching deeper than the fish.
            instantiatedObj2 = Instantiate(jelly, new Vector3(18.24f, -5.62f, 42.19f), Quaternion.identity);
            instantiatedObj3 = Instantiate(jelly, new Vector3(22.9f, -4.08f, 53.47f), Quaternion.identity);
            instantiatedObj4 = Instantiate(jelly, new Vector3(12.9f, -6.22f, 48.5f), Quaternion.identity);
            instantiatedObj5 = Instantiate(jelly, new Vector3(20.45f, -8.2f, 49.83f), Quaternion.identity);
            instantiatedObj6 = Instantiate(jelly, new Vector3(19.06f, -7.62f, 46.34f), Quaternion.identity);

            Debug.Log("entering Blue Hole");
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            Destroy(instantiatedObj0);
            Destroy(instantiatedObj1);
            Destroy(instantiatedObj2);
            Destroy(instantiatedObj3);
            Destroy(instantiatedObj4);
            Destroy(instantiatedObj5);
            Destroy(instantiatedObj6);
            Debug.Log("exiting Blue Hole!");
        }
    }
}

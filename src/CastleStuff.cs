/*
 * Spawns one soldier0 copy at a fixed world position when a Player-tagged collider enters this
 * trigger, and destroys the copy in the field when it exits.
 */
using UnityEngine;

public class CastleStuff : MonoBehaviour
{
    public GameObject soldier0;
    private GameObject instantiatedObj0;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            instantiatedObj0 = Instantiate(soldier0, new Vector3(-86.485f, 4.245f, 15.508f), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            Destroy(instantiatedObj0);
        }
    }
}

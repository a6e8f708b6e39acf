/*
 * Spawns four balloon copies at fixed world positions when a Player-tagged collider enters this
 * trigger, and destroys them when it leaves; the four fields link the two handlers.
 */
using UnityEngine;

public class BalloonsPeninsula : MonoBehaviour
{
    public GameObject balloon;
    /// <summary>
    /// These fields hold only the most recent copies: a second entry before an exit reassigns them,
    /// and exit destroys whatever they reference at that moment.
    /// </summary>
    private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2, instantiatedObj3;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            instantiatedObj0 = Instantiate(balloon, new Vector3(-64.67f, 12.32f, 141.87f), Quaternion.identity);
            instantiatedObj1 = Instantiate(balloon, new Vector3(-64.29f, 11.75f, 143.55f), Quaternion.identity);
            instantiatedObj2 = Instantiate(balloon, new Vector3(-63.76f, 12.09f, 145.79f), Quaternion.identity);
            instantiatedObj3 = Instantiate(balloon, new Vector3(-63.24f, 12.92f, 148.14f), Quaternion.identity);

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
        }
    }
}

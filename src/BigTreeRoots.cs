/*
 * Spawns eight creatures around the tree roots while a Player-tagged collider is inside this
 * trigger, and destroys them on its exit: four mongoose0, two iguana0, one weetle0 and one
 * volcanio0 copy, all at fixed world positions with identity rotation.
 */
using UnityEngine;

public class BigTreeRoots : MonoBehaviour
{
    public GameObject mongoose0, iguana0, weetle0, volcanio0;
    /// <summary>
    /// Fields 0–3 are mongoose0 copies, 4–5 iguana0, 6 weetle0 and 7 volcanio0; only the latest
    /// entry's copies are referenced.
    /// </summary>
    private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2, instantiatedObj3, instantiatedObj4, instantiatedObj5, instantiatedObj6, instantiatedObj7;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            instantiatedObj0 = Instantiate(mongoose0, new Vector3(-27.77f, 22.99f, 52.4f), Quaternion.identity);
            instantiatedObj1 = Instantiate(mongoose0, new Vector3(-22.83f, 22.99f, 55.42f), Quaternion.identity);
            instantiatedObj2 = Instantiate(mongoose0, new Vector3(-16.94f, 22.99f, 49.86f), Quaternion.identity);
            instantiatedObj3 = Instantiate(mongoose0, new Vector3(-19.56f, 22.99f, 44.32f), Quaternion.identity);

            instantiatedObj4 = Instantiate(iguana0, new Vector3(-22.26f, 23.06f, 41.31f), Quaternion.identity);

            instantiatedObj5 = Instantiate(iguana0, new Vector3(-27.96f, 23.06f, 44.1f), Quaternion.identity);

            // weetle0 is placed at y 25.36, about 2.3 above the others, which sit near 23.
            instantiatedObj6 = Instantiate(weetle0, new Vector3(-29.42f, 25.36f, 49.66f), Quaternion.identity);

            instantiatedObj7 = Instantiate(volcanio0, new Vector3(-27.37f, 23.03f, 47.42f), Quaternion.identity);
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
            Destroy(instantiatedObj7);
        }
    }
}

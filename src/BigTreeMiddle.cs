/*
 * Fills a tree section with creatures while a Player-tagged collider is inside this trigger. Entry
 * instantiates twelve copies of the bee0, worm1, worm2 and worm3 prefabs at fixed world positions,
 * and exit destroys them through twelve fields named 0 to 9, A and B.
 */
using UnityEngine;

public class BigTreeMiddle : MonoBehaviour
{
    public GameObject bee0, worm1, worm2, worm3;
    /// <summary>
    /// Each field holds the copy from the latest entry only; re-entering before an exit overwrites
    /// them.
    /// </summary>
    private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2, instantiatedObj3, instantiatedObj4, instantiatedObj5, instantiatedObj6, instantiatedObj7, instantiatedObj8, instantiatedObj9, instantiatedObjA, instantiatedObjB;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // Spawn heights climb from about 38 to 47.5, spreading the creatures up the tree; bee0
            // is used three times, worm1 seven times, and worm2 and worm3 once each.
            instantiatedObj0 = Instantiate(bee0, new Vector3(-33.97f, 39.81f, 52.9f), Quaternion.identity);

            instantiatedObj1 = Instantiate(worm1, new Vector3(-37.39f, 38.02f, 55.21f), Quaternion.identity);
            instantiatedObj2 = Instantiate(worm1, new Vector3(-34.32f, 38.59f, 52.8f), Quaternion.identity);
            instantiatedObj3 = Instantiate(worm1, new Vector3(-34.13f, 39.29f, 48.22f), Quaternion.identity);
            instantiatedObj4 = Instantiate(worm1, new Vector3(-36.6f, 40.17f, 44.5f), Quaternion.identity);

            instantiatedObj5 = Instantiate(worm2, new Vector3(-35.5f, 42.06f, 42.6f), Quaternion.identity);
            instantiatedObj6 = Instantiate(worm3, new Vector3(-32.07f, 42.06f, 47.89f), Quaternion.identity);

            instantiatedObj7 = Instantiate(worm1, new Vector3(-34.32f, 44.32f, 52.66f), Quaternion.identity);

            instantiatedObj8 = Instantiate(worm1, new Vector3(-40.23f, 44.99f, 55.22f), Quaternion.identity);
            instantiatedObj9 = Instantiate(worm1, new Vector3(-45.89f, 46.7f, 48.74f), Quaternion.identity);

            instantiatedObjA = Instantiate(bee0, new Vector3(-37.01f, 46.25f, 56.41f), Quaternion.identity);
            instantiatedObjB = Instantiate(bee0, new Vector3(-43.65f, 47.52f, 53.55f), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // Exit destroys every field that entry set, so all twelve copies go together.
            Destroy(instantiatedObj0);
            Destroy(instantiatedObj1);
            Destroy(instantiatedObj2);
            Destroy(instantiatedObj3);
            Destroy(instantiatedObj4);
            Destroy(instantiatedObj5);
            Destroy(instantiatedObj6);
            Destroy(instantiatedObj7);
            Destroy(instantiatedObj8);
            Destroy(instantiatedObj9);
            Destroy(instantiatedObjA);
            Destroy(instantiatedObjB);
        }
    }
}

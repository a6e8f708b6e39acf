/*
 * Fills an area with nine creatures while a Player-tagged collider is inside this trigger. Entry
 * instantiates four fish0, two crab0 and three goldfish copies at fixed world positions with no
 * rotation, and exit destroys them through the nine fields.
 */
using UnityEngine;

public class BeachFish : MonoBehaviour
{
    public GameObject crab0, fish0, goldfish;
    /// <summary>
    /// Fields 0–3 hold fish0 copies, 4–5 crab0 copies and 6–8 goldfish copies; each entry
    /// overwrites them, so exit only reaches the set from the latest entry.
    /// </summary>
    private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2, instantiatedObj3, instantiatedObj4, instantiatedObj5, instantiatedObj6, instantiatedObj7, instantiatedObj8;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // All four fish share height -0.92, so they start in one horizontal plane.
            instantiatedObj0 = Instantiate(fish0, new Vector3(6.44f, -0.92f, 4.76f), Quaternion.identity);
            instantiatedObj1 = Instantiate(fish0, new Vector3(3.00f, -0.92f, -8.17f), Quaternion.identity);
            instantiatedObj2 = Instantiate(fish0, new Vector3(-10.01f, -0.92f, -1.88f), Quaternion.identity);
            instantiatedObj3 = Instantiate(fish0, new Vector3(-2.19f, -0.92f, 7.23f), Quaternion.identity);

            instantiatedObj4 = Instantiate(crab0, new Vector3(-3.39f, -0.97f, -8.12f), Quaternion.identity);
            instantiatedObj5 = Instantiate(crab0, new Vector3(8.76f, -0.98f, -3.28f), Quaternion.identity);

            instantiatedObj6 = Instantiate(goldfish, new Vector3(-7.21f, -0.93f, -5.01f), Quaternion.identity);
            instantiatedObj7 = Instantiate(goldfish, new Vector3(-9.85f, -0.93f, -0.91f), Quaternion.identity);
            instantiatedObj8 = Instantiate(goldfish, new Vector3(1.5f, -0.93f, 7.38f), Quaternion.identity);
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
            Destroy(instantiatedObj8);
        }
    }
}

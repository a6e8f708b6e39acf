/*
 * Places four crab0 copies at fixed world positions while a Player-tagged collider is inside this
 * trigger, and destroys them on its exit.
 */
using UnityEngine;

public class BeachToFort : MonoBehaviour
{
    public GameObject crab0;
    /// <summary>
    /// These fields hold only the latest set; a repeat entry before exit replaces the references.
    /// </summary>
    private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2, instantiatedObj3;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            instantiatedObj0 = Instantiate(crab0, new Vector3(-13.98f, 0.15f, -10.6f), Quaternion.identity);
            instantiatedObj1 = Instantiate(crab0, new Vector3(-16.94f, 0.144f, -11.55f), Quaternion.identity);
            instantiatedObj2 = Instantiate(crab0, new Vector3(-14.64f, 0.15f, -14.75f), Quaternion.identity);
            instantiatedObj3 = Instantiate(crab0, new Vector3(-18.69f, 0.15f, -7.85f), Quaternion.identity);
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

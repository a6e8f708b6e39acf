/*
 * Works like the other trigger spawners but with two balloons: a Player-tagged collider entering
 * spawns two balloon copies at fixed positions, and its exit destroys the two copies the fields
 * currently reference.
 */
using UnityEngine;

public class BeachBalloons : MonoBehaviour
{
    public GameObject balloon;
    private GameObject instantiatedObj0, instantiatedObj1;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            instantiatedObj0 = Instantiate(balloon, new Vector3(-104.55f, 2.126f, -0.82f), Quaternion.identity);
            instantiatedObj1 = Instantiate(balloon, new Vector3(-104.99f, 2.245f, 0.358f), Quaternion.identity);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            Destroy(instantiatedObj0);
            Destroy(instantiatedObj1);
        }
    }
}

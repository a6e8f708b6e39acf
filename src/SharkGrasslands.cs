/*
 * Spawns the shark0 prefab at a fixed position when a Player-tagged collider enters this trigger,
 * and destroys that instance when it exits.
 */
using UnityEngine;

public class SharkGrasslands : MonoBehaviour
{
    public GameObject shark0;
    private GameObject instantiatedObj0;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player") 
        {
            instantiatedObj0 = Instantiate(shark0, new Vector3(-60.27f, -0.06f, -32.23f), Quaternion.identity);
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

/*
 * Spawns five chicken prefabs at fixed world positions when an object tagged Player enters this
 * trigger, and destroys them when it leaves. The five private fields hold the spawned clones
 * between the enter and exit callbacks, so each exit removes the clones made by the last enter.
 */
using UnityEngine;

public class VillageChickens : MonoBehaviour {

    public GameObject cock01;
    public GameObject cock02;
    public GameObject cock03;

    private GameObject instantiatedObj0;
    private GameObject instantiatedObj1;
    private GameObject instantiatedObj2;
    private GameObject instantiatedObj3;
    private GameObject instantiatedObj4;



	void OnTriggerEnter(Collider other){

        if (other.transform.tag == "Player")
        {
            // cock01 and cock02 are each spawned twice and cock03 once. Positions are world
            // coordinates, not offsets from this trigger, and every clone gets identity rotation.
            instantiatedObj0 = Instantiate(cock01, new Vector3(-75.941f, 23.1f, 33.02f), Quaternion.identity);
            instantiatedObj1 = Instantiate(cock02, new Vector3(-75.253f, 23.1f, 33.43f), Quaternion.identity);
            instantiatedObj2 = Instantiate(cock03, new Vector3(-75.941f, 23.1f, 33.73f), Quaternion.identity);
            instantiatedObj3 = Instantiate(cock02, new Vector3(-71.117f, 22.97f, 29.283f), Quaternion.identity);
            instantiatedObj4 = Instantiate(cock01, new Vector3(-69.63f, 23.674f, 37.91f), Quaternion.identity);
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

        }

    }

}

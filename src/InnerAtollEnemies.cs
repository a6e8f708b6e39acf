/*
 * Spawns three copies of the bat0 prefab at fixed world positions when an object tagged Player
 * enters this trigger, and destroys those three when it leaves, so the bats exist only while the
 * player is inside.
 */
using UnityEngine;

public class InnerAtollEnemies : MonoBehaviour {

    public GameObject bat0;
    /// <summary>
    /// Hold the spawned copies so OnTriggerExit can destroy them.
    /// </summary>
    private GameObject instantiatedObj0, instantiatedObj1, instantiatedObj2;

    void OnTriggerEnter (Collider other)
    {
        if (other.transform.tag == "Player")
        {


            instantiatedObj0 = Instantiate(bat0, new Vector3(24.32f, 2.26f, 69.06f), Quaternion.identity);

            instantiatedObj1 = Instantiate(bat0, new Vector3(32.09f, 2.24f, 58.36f), Quaternion.identity);

            instantiatedObj2 = Instantiate(bat0, new Vector3(27.15f, 2.32f, 64.52f), Quaternion.identity);
            Debug.Log("entered bat country");
        }
    }

    void OnTriggerExit (Collider other)
    {
        if (other.transform.tag == "Player")
        {
            Destroy(instantiatedObj0);
            Destroy(instantiatedObj1);
            Destroy(instantiatedObj2);
            Debug.Log("leaving bat area");
        }
    }
}

/*
 * Spawns eight creatures (four crabs, three mongooses and a bat) at fixed world positions when a
 * "Player"-tagged collider enters this trigger, and destroys them when it leaves. The private
 * fields carry the spawned copies from the enter event to the exit event.
 */
using UnityEngine;

public class OutsideMazeMt : MonoBehaviour
{
    /// <summary>
    /// Prefab templates: Instantiate copies them, so exit destroys only the copies and never these
    /// assets.
    /// </summary>
    public GameObject crab;
    public GameObject mongoose;
    public GameObject bat;

    /// <summary>
    /// Each field holds the most recent copy; a second enter before an exit overwrites them, and
    /// exit then destroys only the newest set.
    /// </summary>
    private GameObject instantiatedObj0;
    private GameObject instantiatedObj1;
    private GameObject instantiatedObj2;
    private GameObject instantiatedObj3;
    private GameObject instantiatedObj4;
    private GameObject instantiatedObj5;
    private GameObject instantiatedObj6;
    private GameObject instantiatedObj7;

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // Positions are absolute world coordinates, not offsets from this trigger, and
            // Quaternion.identity spawns each creature unrotated.
            instantiatedObj0 = Instantiate(crab, new Vector3(-112.837f, 0.191f, 138.843f), Quaternion.identity);
            instantiatedObj1 = Instantiate(crab, new Vector3(-128.588f, 0.223f, 136.554f), Quaternion.identity);
            instantiatedObj2 = Instantiate(crab, new Vector3(-132.508f, 0.279f, 133.17f), Quaternion.identity);
            instantiatedObj3 = Instantiate(crab, new Vector3(-140.795f, 0.207f, 126.242f), Quaternion.identity);

            // Mongooses and the bat spawn higher (y from about 5.5 to 7.2) than the crabs, which
            // sit near y 0.2.
            instantiatedObj4 = Instantiate(mongoose, new Vector3(-133.322f, 6.494f, 128.25f), Quaternion.identity);
            instantiatedObj5 = Instantiate(mongoose, new Vector3(-121.68f, 5.504f, 137.263f), Quaternion.identity);
            instantiatedObj6 = Instantiate(mongoose, new Vector3(-126.359f, 5.532f, 133.02f), Quaternion.identity);

            instantiatedObj7 = Instantiate(bat, new Vector3(-118.64f, 7.16f, 137.09f), Quaternion.identity);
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

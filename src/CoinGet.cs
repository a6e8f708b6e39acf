/*
 * Holds a name string and a collected flag, with no behaviour of its own.
 */
using UnityEngine;

public class CoinGet : MonoBehaviour {

	public string coinName;
	public bool collected;

}

/*
 * Coin pickup that adds coinValue to the scene counter and the saved total on Player contact,
 * spawns spawnOnDeath and hides itself.
 */
using UnityEngine;

public class CoinCollect : MonoBehaviour {

	public AudioClip collectSound;
	public GameObject coinNum;
	public int coinName;
	public bool penny;
	public GameObject spawnOnDeath;
	private CoinsAndPearls coinsAndPearls;
	public int coinValue = 25;

	// Use this for initialization
	void Start () {
	
		coinsAndPearls = coinNum.GetComponent<CoinsAndPearls>();

		// Non-penny coins whose coinName, 0 to 349, is already flagged collected are removed at
		// load; pennies always respawn.
		for(int i=0;i<350;i++){
			if(coinName == i && !penny){
				if(GameControl.control.coins[i]){
					Destroy(gameObject);
				}
			}
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.transform.tag == "Player"){
			if(penny==false){
				GameControl.control.coins[coinName] = true;
			}
			coinsAndPearls.coins+=coinValue;
			GameControl.control.totalcoins+=coinValue;
			Instantiate(spawnOnDeath, other.transform.position, other.transform.rotation);
			gameObject.SetActive(false);
			AudioSource.PlayClipAtPoint(collectSound, transform.position);
		}
	}
}

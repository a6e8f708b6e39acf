/*
 * Mirrors the player's health in a heart display every frame. MaxHealth selects which empty-heart
 * container (three to six slots) is visible, and Health selects which filled-heart overlay is
 * visible. Both components are fetched from the player on each Update, so a component replaced on
 * the player is picked up on the next frame.
 */
using UnityEngine;

public class despair : MonoBehaviour {

	public GameObject player;
	public GameObject threeEmpty;
	public GameObject fourEmpty;
	public GameObject fiveEmpty;
	public GameObject sixEmpty;
	public GameObject oneHeart;
	public GameObject twoHearts;
	public GameObject threeHearts;
	public GameObject fourHearts;
	public GameObject fiveHearts;
	public GameObject sixHearts;
	
	/// <summary>
	/// Reassigned at the start of every Update, so it holds only the current frame's lookup.
	/// </summary>
	MaxHealth numHearts;
    Health health;
	
	
	
	void Update()
	{
		// Both lookups must find their component, because the comparisons below read fields from
		// them without a check.
		health = player.GetComponent<Health>();
        numHearts = player.GetComponent<MaxHealth>();
		
		// Only maxHealth values 3 to 6 change anything. Any other value leaves whichever
		// containers were last active as they are.
		if (numHearts.maxHealth == 3)
        {
		threeEmpty.SetActive(true);
		fourEmpty.SetActive(false);
		fiveEmpty.SetActive(false);
		sixEmpty.SetActive(false);
 
        } else if (numHearts.maxHealth == 4)
        {
		threeEmpty.SetActive(false);
		fourEmpty.SetActive(true);
		fiveEmpty.SetActive(false);
		sixEmpty.SetActive(false);
		
        } else if (numHearts.maxHealth == 5)
        {
		threeEmpty.SetActive(false);
		fourEmpty.SetActive(false);
		fiveEmpty.SetActive(true);
		sixEmpty.SetActive(false);
		
        } else if (numHearts.maxHealth == 6)
        {
		threeEmpty.SetActive(false);
		fourEmpty.SetActive(false);
		fiveEmpty.SetActive(false);
		sixEmpty.SetActive(true);
		
        } 
		
		// For currentHealth 1 to 6 exactly one overlay is active; for example, 2 shows only
		// twoHearts. A value of 0 hides all six. Values outside 0 to 6 leave the previous overlay
		// showing.
		if (health.currentHealth == 0)
        {
		oneHeart.SetActive(false);
		twoHearts.SetActive(false);
		threeHearts.SetActive(false);
		fourHearts.SetActive(false);
		fiveHearts.SetActive(false);
		sixHearts.SetActive(false);	

 
        } else if (health.currentHealth == 1)
        {
		oneHeart.SetActive(true);
		twoHearts.SetActive(false);
		threeHearts.SetActive(false);
		fourHearts.SetActive(false);
		fiveHearts.SetActive(false);
		sixHearts.SetActive(false);		
		
        } else if (health.currentHealth == 2)
        {
		oneHeart.SetActive(false);
		twoHearts.SetActive(true);
		threeHearts.SetActive(false);
		fourHearts.SetActive(false);
		fiveHearts.SetActive(false);
		sixHearts.SetActive(false);	
		
        } else if (health.currentHealth == 3)
        {
		oneHeart.SetActive(false);
		twoHearts.SetActive(false);
		threeHearts.SetActive(true);
		fourHearts.SetActive(false);
		fiveHearts.SetActive(false);
		sixHearts.SetActive(false);	
        
        } else if (health.currentHealth == 4)
        {
		oneHeart.SetActive(false);
		twoHearts.SetActive(false);
		threeHearts.SetActive(false);
		fourHearts.SetActive(true);
		fiveHearts.SetActive(false);
		sixHearts.SetActive(false);	
		
        } else if (health.currentHealth == 5)
        {
		oneHeart.SetActive(false);
		twoHearts.SetActive(false);
		threeHearts.SetActive(false);
		fourHearts.SetActive(false);
		fiveHearts.SetActive(true);
		sixHearts.SetActive(false);	
		
        } else if (health.currentHealth == 6)
        {
		oneHeart.SetActive(false);
		twoHearts.SetActive(false);
		threeHearts.SetActive(false);
		fourHearts.SetActive(false);
		fiveHearts.SetActive(false);
		sixHearts.SetActive(true);	
		
        } 
			
	}
		
}

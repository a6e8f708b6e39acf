using UnityEngine;

/// <summary>
/// Scrolls the main texture over time.
/// </summary>
public class AnimateTexture : MonoBehaviour {
  
    public float scrollSpeed = 0.5f;
    public Renderer rend;
	// Use this for initialization
	void Start () {
        rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
        // Grows with Time.time, so the offset at 0.5 speed is 5 after 10 seconds.
        float offset = Time.time * scrollSpeed;
        // The y offset moves five times as fast as x, in the negative direction on both.
        rend.material.SetTextureOffset("_MainTex", new Vector2(offset* -1, offset *-5));
	}
}

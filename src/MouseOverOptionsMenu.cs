/*
 * Pointer hover sets MenuOptions.selector to number, sharing one highlight with keyboard input;
 * values outside 0 to 7 become 7.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MouseOverOptionsMenu : 
	MonoBehaviour, 
	IPointerEnterHandler
{
	public GameObject canvas;
	MenuOptions menuOptions;
	public int number;

	void Start ()
	{
		menuOptions = canvas.GetComponent<MenuOptions> ();
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		menuOptions.selector = number;
	}
		
}

/*
 * Pointer hover writes this element's number into the selector of the MenuInput cached from canvas
 * in Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MouseOverInputMenu : 
	MonoBehaviour, 
	IPointerEnterHandler
{
	public int number;
	public GameObject canvas;
	MenuInput menuInput;

	void Start ()
	{
		menuInput = canvas.GetComponent<MenuInput> ();
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		menuInput.selector = number;
	}

}

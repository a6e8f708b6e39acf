/*
 * Pointer hover writes number into MenuMain.selector, so mouse and keyboard share one highlight;
 * MenuMain clamps values outside 1 to 5.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MouseOverMainMenu : 
	MonoBehaviour, 
	IPointerEnterHandler
{
	public int number;
	public GameObject canvas;
	MenuMain menuMain;

	void Start ()
	{
		menuMain = canvas.GetComponent<MenuMain> ();
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		menuMain.selector = number;
	}

}

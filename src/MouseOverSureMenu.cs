/*
 * Pointer hover sets MenuSure.selector to number; MenuSure resets anything but 1 or 2 to 1.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class MouseOverSureMenu : 
	MonoBehaviour, 
	IPointerEnterHandler
{
	public int number;
	public GameObject canvas;
	MenuSure menuSure;

	void Start ()
	{
		menuSure = canvas.GetComponent<MenuSure> ();
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		menuSure.selector = number;
	}

}

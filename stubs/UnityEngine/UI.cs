// A stand-in for the Unity engine, not the engine: UI elements hold their values and draw nothing.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		private float fill = 1f;

		// Kept within 0 to 1, as Unity keeps it.
		public float fillAmount
		{
			get { return fill; }
			set { fill = Mathf.Clamp01(value); }
		}
	}

	public class Button : UIBehaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
	}

	public interface IPointerEnterHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// Four scripts import this namespace and call nothing in it.
	public static class SceneManager
	{
	}
}

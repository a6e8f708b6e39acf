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
		public float fillAmount = 1f;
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

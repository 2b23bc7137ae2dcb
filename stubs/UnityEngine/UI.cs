// Stand-in for Unity's UI components and event system: they hold what the scripts set and read; the host
// delivers taps through Button.onClick and EventSystem.current.
using System;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Text : Behaviour
	{
		public string text = "";
		public Color color;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		// The handler that the scene wires to the click.
		public Action onClick;
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
		public static EventSystem current { get; } = new EventSystem ();
		// The object that the host last tapped.
		public GameObject currentSelectedGameObject { get; set; }
	}
}

// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems): the values
// that src/ reads and sets, with nothing drawn.
using System;

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	public class Image : Component {
		float fill = 1;

		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0f, 1f); } }
		public Sprite sprite;
	}

	public class Button : Component {
		public bool interactable = true;
	}
}

namespace UnityEngine.EventSystems {

	public class EventSystem {
		public static EventSystem current = new EventSystem ();

		public GameObject currentSelectedGameObject { get; private set; }

		/// <summary>Host part: a tap selects the button before its handler is called.</summary>
		public void SetSelectedGameObject (GameObject selected) {
			currentSelectedGameObject = selected;
		}
	}
}

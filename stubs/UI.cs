// Stand-in for Unity's UI module (UnityEngine.UI): a button's click listeners and a text's fields.
using System;

namespace UnityEngine.UI {

	public class Button : Behaviour {
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		// The host invokes it when the button is clicked.
		public class ButtonClickedEvent {
			Action listeners;

			public void AddListener (Action call) {
				listeners += call;
			}

			public void Invoke () {
				if (listeners != null)
					listeners ();
			}
		}
	}

	public class Text : Behaviour {
		public string text;
		public int fontSize;
	}
}

// Stand-in for the engine's UI types: Text, Button (with its click event), Image and Sprite.
// Nothing is drawn; the host reads the texts and clicks the buttons. Also the empty namespace
// UnityEngine.SceneManagement, which the scripts name.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Sprite : Object {
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {

		public string text = "";
		public int fontSize;
	}

	public class Image : Behaviour {

		public Sprite sprite;
	}

	public class Button : Behaviour {

		public Image image;
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent {

			List<Action> listeners = new List<Action> ();

			public void AddListener (Action call) {
				listeners.Add (call);
			}

			public void Invoke () {
				listeners.ForEach (call => call ());
			}
		}
	}
}

namespace UnityEngine.SceneManagement {
}

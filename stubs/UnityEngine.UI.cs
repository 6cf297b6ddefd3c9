// Stand-in for Unity's UI module (namespace UnityEngine.UI): only the members that the game's
// scripts, the example and the tests call. Nothing is drawn: there is no screen.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
	}

	public class Image : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;

		public Button.ButtonClickedEvent onClick { get; } = new Button.ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			private Action calls;

			public void AddListener(Action call) => this.calls += call;

			public void Invoke() => this.calls?.Invoke();
		}
	}
}

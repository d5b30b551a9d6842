// Stand-in for Unity's UI Button: its click listeners and whether it takes clicks.
using System;

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();

		public class ButtonClickedEvent
		{
			private Action listeners;

			public void AddListener(Action call)
			{
				listeners += call;
			}

			public void Invoke()
			{
				if (listeners != null) {
					listeners ();
				}
			}
		}
	}
}

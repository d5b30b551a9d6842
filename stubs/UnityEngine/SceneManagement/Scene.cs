// Stand-in for Unity's Scene: its name, and the host's code that makes its objects in place of the
// scene file.
using System;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; private set; }
		internal Action build;

		public Scene(string name, Action build) : this ()
		{
			this.name = name;
			this.build = build;
		}
	}
}

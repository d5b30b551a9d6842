// Stand-in for Unity's MonoBehaviour: a game script; EngineLoop calls its Awake, Start, Update and
// OnCollisionEnter by name.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Runs the routine to its first yield now, then one step a frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				EngineLoop.coroutines.Add (new Coroutine (this, routine));
			}
		}
	}
}

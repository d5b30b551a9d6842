// Stand-in for Unity's Coroutine: a routine and the behaviour that runs it.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}
}

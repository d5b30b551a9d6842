// Stand-in for Unity's Debug: Log prints a line.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine (message);
		}
	}
}

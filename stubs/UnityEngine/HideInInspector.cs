// Stand-in for Unity's HideInInspector: a field so marked is not filled when a scene is made.
using System;

namespace UnityEngine
{
	[AttributeUsage (AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}

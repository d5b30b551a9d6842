// Stand-in for Unity's Resources: a GameObject loads as the prefab that the host lists under that
// name, or null; other assets load as a blank placeholder named after the path.
using System;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			if (typeof(T) == typeof(GameObject)) {
				Func<GameObject> build;
				return EngineLoop.Prefabs.TryGetValue (path, out build) ? (T)(Object)new GameObject (path, build) : null;
			}
			T asset = (T)Activator.CreateInstance (typeof(T));
			asset.name = path;
			return asset;
		}
	}
}

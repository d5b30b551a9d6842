// Stand-in for Unity's UnityEngine.Object: a name and Unity's null rules (a destroyed object equals
// null and converts to false), Instantiate of a prefab, FindObjectOfType and DontDestroyOnLoad.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		/// <summary>
		/// Makes a live copy of a prefab given by Resources.Load.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return ((GameObject)original).build ();
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			foreach (GameObject go in EngineLoop.Objects) {
				T found = go.GetComponent<T> ();
				if (go.activeInHierarchy && found) {
					return found;
				}
			}
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			(go ? go : ((Component)target).gameObject).kept = true;
		}
	}
}

// Stand-in for Unity's GameObject: a named, live object that holds components, with its own active
// flag and that of its parents.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		internal Func<GameObject> build;
		private bool active = true;

		public GameObject(string name) : this (name, null)
		{
			EngineLoop.objects.Add (this);
		}

		/// <summary>
		/// A prefab asset: not live; Instantiate calls build for each copy.
		/// </summary>
		internal GameObject(string name, Func<GameObject> build)
		{
			this.name = name;
			this.build = build;
			transform = new Transform ();
			transform.gameObject = this;
			components.Add (transform);
		}

		public Transform transform { get; private set; }

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineLoop.Objects) {
				if (go.name == name && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent (typeof(T), false);
		}

		/// <summary>
		/// Awake runs at once; fill first gives a scene's or prefab's unset fields blank objects.
		/// </summary>
		internal Component AddComponent(Type type, bool fill)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (fill) {
				EngineLoop.Fill (c);
			}
			EngineLoop.Call (c, "Awake");
			return c;
		}
	}
}

// Stands in for the Unity engine: objects, components and the scene they live in.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	/// <summary>
	/// A destroyed object compares equal to null.
	/// </summary>
	public class Object {
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b) {
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		/// <summary>
		/// Copies a GameObject with its name, tag, position and each component's field values into the scene.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object {
			GameObject from = original as GameObject;
			GameObject copy = new GameObject(from.name);
			copy.tag = from.tag;
			copy.transform.position = from.transform.position;
			foreach(Component c in from.components) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			return copy as T;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			Engine.doomed.Add((GameObject)obj);
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			return Engine.scene.SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; } = new Transform();
		internal List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true) {
		}

		internal GameObject(string name, bool inScene) {
			this.name = name;
			if(inScene)
				Engine.scene.Add(this);
		}

		/// <summary>
		/// The first component that is a T, subclasses included.
		/// </summary>
		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(System.Type type) {
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject FindWithTag(string tag) {
			return Engine.scene.FirstOrDefault(g => g.tag == tag);
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool started;

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(routine);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}
}

// Stand-in for Unity's GameObject: its components, messages and lookup by name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject : Object {

		private List<Component> pComponents = new List<Component>();

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.Add(this);
		}

		public T GetComponent<T> () {
			return GetComponents<T>().FirstOrDefault();
		}

		public T[] GetComponents<T> () {
			return pComponents.OfType<T>().ToArray();
		}

		public Component AddComponent (Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			pComponents.Add(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// A message that no behaviour has is skipped silently here, unlike Unity, which logs an
		/// error when nothing receives it.
		/// </summary>
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
				behaviour.Call(methodName);
		}

		public static GameObject Find (string name) {
			return PlayerLoop.Objects.FirstOrDefault(o => o.name == name);
		}
	}
}

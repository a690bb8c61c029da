// Stand-in for Unity's Component, Behaviour and MonoBehaviour.
using System;
using System.Reflection;

namespace UnityEngine {

	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T> () {
			return gameObject.GetComponents<T>();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {

		public void Invoke (string methodName, float time) {
			PlayerLoop.Later(time, gameObject, () => Call(methodName));
		}

		// Calls a message such as Start, Update or OnMouseDown, private or not, where the script has it.
		internal void Call (string methodName) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			method?.Invoke(this, null);
		}
	}
}

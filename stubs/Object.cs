// Stand-in for Unity's UnityEngine.Object: the name, copies and removal of scene objects.
namespace UnityEngine {

	public class Object {

		public string name { get; set; }

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			PlayerLoop.Print(copy.name, "Instantiate at " + position);
			return copy as T;
		}

		public static void Destroy (Object obj, float t) {
			GameObject go = (GameObject)obj;
			PlayerLoop.Later(t, go, () => PlayerLoop.Remove(go));
		}
	}
}

// Stand-in for Unity's player loop, which has no public call: Step advances one frame by a given
// time step and Clear empties the scene. Game time starts at 0 and moves only with Step.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {

	public static class PlayerLoop {

		private static List<GameObject> pObjects = new List<GameObject>();
		private static HashSet<MonoBehaviour> pStarted = new HashSet<MonoBehaviour>();
		private static List<(float due, GameObject owner, Action action)> pLater = new List<(float, GameObject, Action)>();

		public static float time { get; private set; }

		internal static IEnumerable<GameObject> Objects { get { return pObjects; } }

		internal static void Add (GameObject go) {
			pObjects.Add(go);
		}

		internal static void Remove (GameObject go) {
			pObjects.Remove(go);
			Print(go.name, "Destroy");
		}

		// Runs the action delay seconds of game time later, while its owner is still in the scene.
		internal static void Later (float delay, GameObject owner, Action action) {
			pLater.Add((time + delay, owner, action));
		}

		internal static void Print (string name, string what) {
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:0.00}s {1}: {2}", time, name, what));
		}

		public static void Step (float deltaTime) {
			time += deltaTime;
			MonoBehaviour[] behaviours = pObjects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour behaviour in behaviours)
				if (pStarted.Add(behaviour))
					behaviour.Call("Start");
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.Call("Update");
			var due = pLater.Where(l => l.due <= time).OrderBy(l => l.due).ToList();
			pLater.RemoveAll(l => l.due <= time);
			foreach (var later in due)
				if (pObjects.Contains(later.owner))
					later.action();
		}

		public static void Clear () {
			pObjects.Clear();
			pStarted.Clear();
			pLater.Clear();
			time = 0f;
		}
	}
}

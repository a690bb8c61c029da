// Stand-in for Unity's Debug: Log prints the message with the game time.
namespace UnityEngine {

	public static class Debug {

		public static void Log (object message) {
			PlayerLoop.Print("Debug.Log", "" + message);
		}
	}
}

// Stand-in for Unity's AudioSource, Animator, SpriteRenderer and Sprite: nothing is heard or
// drawn; Play and SetTrigger print what happened, and a Sprite is a named blank placeholder.
using System;

namespace UnityEngine {

	public class AudioSource : Behaviour {

		public void Play () {
			PlayerLoop.Print(gameObject.name, "AudioSource " + Array.IndexOf(GetComponents<AudioSource>(), this) + " Play");
		}
	}

	public class Animator : Behaviour {

		public void SetTrigger (string name) {
			PlayerLoop.Print(gameObject.name, "SetTrigger " + name);
		}
	}

	public class SpriteRenderer : Component {

		public Sprite sprite { get; set; }
	}

	public class Sprite : Object {
	}
}

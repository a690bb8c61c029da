// Stand-in for Unity's UI Text: holds the text, nothing is drawn.
namespace UnityEngine.UI {

	public class Text : Behaviour {

		public string text { get; set; }
	}
}

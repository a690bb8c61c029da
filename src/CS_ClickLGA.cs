using UnityEngine;

public class CS_ClickLGA : MonoBehaviour {

	private AudioSource audio1;
	
	// Use this for initialization
	void Start () {
		
		// Needs at least one AudioSource on this object; sounds[0] is the click sound.
		AudioSource[] sounds = GetComponents<AudioSource>();
	    audio1 = sounds[0];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//点击事件
	void OnMouseDown () {
		audio1.Play();
	}
}

using UnityEngine;

public class CS_HelpResponder : MonoBehaviour {

	
	private AudioSource audio1;
	
	
	// Use this for initialization
	void Start () {
		
		AudioSource[] voices = GetComponents<AudioSource>();
		audio1 = voices[0];
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
	
	/// <summary>
	/// Both help entry points play the same first AudioSource on this object.
	/// </summary>
	public void MatchVoiceHelp()
	{
		audio1.Play();
	
	}
		
	public void MemoryVoiceHelp()
	{
		audio1.Play();
	
	}
	
}

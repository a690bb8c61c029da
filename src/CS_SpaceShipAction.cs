/*
 * Mouse press plays a sound and triggers shaking; release replays it and triggers idle.
 */
using UnityEngine;

public class CS_SpaceShipAction : MonoBehaviour {

	AudioSource audio1;
	Animator anim;

	void Awake()
	{

		anim = GetComponent<Animator> ();
	}
	void Start () {
	
		AudioSource[] audio = GetComponents<AudioSource> ();
		// Only the first AudioSource on the object is used.
		audio1 = audio [0];


	}

	private void OnMouseDown()
	{
		audio1.Play ();
		anim.SetTrigger ("trigger_shake");
	}

	private void OnMouseUp()
	{
		audio1.Play ();
		anim.SetTrigger ("trigger_idle");
	}
	void Update () {
	
	}
}

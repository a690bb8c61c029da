using UnityEngine;

public class CS_howManyPlate : MonoBehaviour {

	/// <summary>
	/// Indexed by CS_GlobalMatchGame.gNumber each frame, so it needs an entry for every value
	/// gNumber can take.
	/// </summary>
	public Sprite[] spriteImage;

	private SpriteRenderer sr;
	private Animator anim;
	private AudioSource audio1;
	private AudioSource audio2;

	// Use this for initialization
	void Awake ()
	{
		anim = GetComponent<Animator>();
	}

	void Start () {
		sr = GetComponent<SpriteRenderer>();
		// Needs at least two AudioSources: the first plays on show, the second on retract.
		AudioSource[] a = GetComponents<AudioSource>();
		audio1 = a[0];
		audio2 = a[1];
	}
	
	// Update is called once per frame
	void Update () {
		getPlateImage();
		// Moving gPlateState from 1 to 2 and from 3 to 0 makes each trigger and sound fire once,
		// not every frame.
		if (CS_GlobalMatchGame.gPlateState == 1)
		{
			anim.SetTrigger("trigger_show");
			audio1.Play ();
			CS_GlobalMatchGame.gPlateState = 2;
		}
		if (CS_GlobalMatchGame.gPlateState == 3)
		{
			anim.SetTrigger("trigger_retract");
			audio2.Play ();
			CS_GlobalMatchGame.gPlateState = 0;
		}
	}

	void getPlateImage()
	{
		sr.sprite = spriteImage[CS_GlobalMatchGame.gNumber];
	}
}

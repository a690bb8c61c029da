using UnityEngine;

public class CS_ClickandPop : MonoBehaviour {

	private AudioSource audio1;
	
	public GameObject effect;
	
	// Use this for initialization
	void Start () {
		
		AudioSource[] sounds = GetComponents<AudioSource>();
	    audio1 = sounds[0];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//点击事件
	void OnMouseDown () {
	   audio1.Play();
	  GameObject fx = Instantiate(effect, transform.position, transform.rotation);
	   // This object is gone after 0.2 s and the effect after 1 s, so the effect outlives what was
	   // tapped.
	   Destroy (gameObject, 0.2f);
	  Destroy (fx, 1.0f);
	}
}

/*
 * On a mouse click, plays both attached sounds and spawns alien1 at Alien1sp's x and y but this
 * object's z; Pop2 runs 0.3 seconds later to replay the second sound and spawn alien2 the same
 * way.
 */
using UnityEngine;

public class CS_ClickTitle2number : MonoBehaviour {

	private AudioSource audio1;
	private AudioSource audio2;
	
	public GameObject alien1;
	public Transform Alien1sp;
	public GameObject alien2;
	public Transform Alien2sp;
	
	// Use this for initialization
	void Start () {
		
		AudioSource[] sounds = GetComponents<AudioSource>();
	    // Needs at least two AudioSource components on this object, taken in component order.
	    audio1 = sounds[0];
	    audio2 = sounds[1];
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	//点击事件
	void OnMouseDown () {
	   audio1.Play();
	   audio2.Play();
		
	   Instantiate(alien1,  new Vector3(Alien1sp.position.x,Alien1sp.position.y,transform.position.z), transform.rotation);
	   Invoke("Pop2", 0.3f);


	}
	
	 void OnMouseExit()
    {
        
        
    }

	void Pop2()
	{
		audio2.Play();
		Instantiate(alien2,  new Vector3(Alien2sp.position.x,Alien2sp.position.y,transform.position.z), transform.rotation);
	}
}

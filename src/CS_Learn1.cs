/*
 * Drives the lesson for number 1 from CS_learnGlobal state: when gLearnId is 1 and gClickGreeny is
 * 0 it moves to its local origin, plays its entry and spoken-number sounds, sets gClickGreeny to
 * 1, spawns the big number, then spawns Dl1 once gStartLnumber reaches 1. When gLearnId becomes 10
 * or 2 it moves 20 units along x and resets.
 */
using UnityEngine;

public class CS_Learn1 : MonoBehaviour {

	public Transform bigGsp;
	public GameObject BigGreenNumber;	
	
	public Transform L1sp;
    public GameObject Dl1;
	
	
	private AudioSource audioComeIn;
	private AudioSource audioSayNumber;

	/// <summary>
	/// Step counter: 0 waiting, 1 just entered, 2 big number shown, 500 finished and matching no
	/// block.
	/// </summary>
	private int pCondition;
	
	
	// Use this for initialization
	void Start () {
		
		
		AudioSource[] moreaudios = GetComponents<AudioSource>();
		audioComeIn = moreaudios[0];
		audioSayNumber = moreaudios[1];
		
		pCondition = 0;
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if(CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 1)
		{
		
			transform.localPosition = Vector3.zero;
			
			
			if(pCondition == 0)
			{
				audioComeIn.Play();
				audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition = 1;
				
				
			}
			
	    }	
		
		
		// Runs in the entry frame, so the big number spawns once per entry.
		if(pCondition == 1)
		{
			
		Instantiate(BigGreenNumber, bigGsp.position, transform.rotation);
		pCondition = 2;
		
		}
		
		
		if(pCondition == 2)
		{
			if(CS_learnGlobal.gStartLnumber == 1)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl1, L1sp.position, transform.rotation);
				
				
				pCondition = 500;
				
			
				
			}
			
		
		}
		
		
		if(CS_learnGlobal.gLearnId == 10 || CS_learnGlobal.gLearnId == 2)
		{
			
			transform.localPosition = new Vector3(20f,0f,0f);
			pCondition = 0;
			Debug.Log("" + CS_learnGlobal.gClickGreeny + ":" + CS_learnGlobal.gLearnId );
			
		}
		
	}
}

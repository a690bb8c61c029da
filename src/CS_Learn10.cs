/*
 * Runs the lesson for number 10 from CS_learnGlobal state: entering with gLearnId 10 and
 * gClickGreeny 0 moves it to its local origin, plays two sounds, sets gClickGreeny to 1 and spawns
 * the big number. It then spawns Dl1 to Dl10 one at a time, each when gStartLnumber reaches the
 * next expected value, and schedules addNumber to raise gStartLnumber a second later, so the items
 * appear about one second apart. Switching gLearnId to 9 or 1 moves it aside and resets its step.
 */
using UnityEngine;

public class CS_Learn10 : MonoBehaviour {

	
	public Transform bigGsp;
	public GameObject BigGreenNumber;	
	
	public Transform L1sp;
    public GameObject Dl1;
	
	public Transform L2sp;
    public GameObject Dl2;
	
	public Transform L3sp;
    public GameObject Dl3;
	
	public Transform L4sp;
    public GameObject Dl4;
	
	public Transform L5sp;
    public GameObject Dl5;
	
	public Transform L6sp;
    public GameObject Dl6;
	
	public Transform L7sp;
    public GameObject Dl7;
	
	public Transform L8sp;
    public GameObject Dl8;
	
	public Transform L9sp;
    public GameObject Dl9;
	
	public Transform L10sp;
    public GameObject Dl10;
	
	
	
	private AudioSource audioComeIn;
	private AudioSource audioSayNumber;

	/// <summary>
	/// Step: 0 idle, 1 entered, 2 to 11 each waiting for gStartLnumber one below the step (step 2
	/// waits for 1), 500 finished.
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
		
		
		if(CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 10)
		{
		
			transform.localPosition = Vector3.zero;
			
			
			// Guards the entry so the sounds play once; setting gClickGreeny to 1 also stops the
			// outer check from passing on later frames.
			if(pCondition == 0)
			{
				audioComeIn.Play();
				audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition = 1;
				
				
			}
			
	    }	
		
	
	
	// This runs before the step checks and sets the step to 0, so no spawn happens in the same
	// frame as a reset.
	if(CS_learnGlobal.gLearnId == 9 || CS_learnGlobal.gLearnId == 1)
		{
			
			transform.localPosition = new Vector3(20f,0f,0f);
			pCondition = 0;
			
		}
	
	
		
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
				
				// Example: at step 2 with gStartLnumber 1, Dl1 spawns and the step becomes 3; one
				// second later addNumber makes gStartLnumber 2, which lets step 3 spawn Dl2.
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 3;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 3)
		{
			if(CS_learnGlobal.gStartLnumber == 2)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl2, L2sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 4;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 4)
		{
			if(CS_learnGlobal.gStartLnumber == 3)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl3, L3sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 5;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 5)
		{
			if(CS_learnGlobal.gStartLnumber == 4)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl4, L4sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 6;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 6)
		{
			if(CS_learnGlobal.gStartLnumber == 5)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl5, L5sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 7;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 7)
		{
			if(CS_learnGlobal.gStartLnumber == 6)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl6, L6sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 8;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 8)
		{
			if(CS_learnGlobal.gStartLnumber == 7)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl7, L7sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 9;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 9)
		{
			if(CS_learnGlobal.gStartLnumber == 8)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl8, L8sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 10;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 10)
		{
			if(CS_learnGlobal.gStartLnumber == 9)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl9, L9sp.position, transform.rotation);
				
				Invoke("addNumber", 1.0f);
				
				
				pCondition = 11;
				
			
				
			}
			
		
		}
		
		
		if(pCondition == 11)
		{
			if(CS_learnGlobal.gStartLnumber == 10)
			{
				
				audioComeIn.Play();
					
				
				Instantiate(Dl10, L10sp.position, transform.rotation);
				
				
				// Last item: no addNumber is scheduled here, so gStartLnumber stays at 10 and step
				// 500 matches no block until a reset.
				pCondition = 500;
				
			
				
			}
			
		
		}
		
		
		
		
		
		
	}
	
	private void addNumber()	
	{
		
	// Shared counter that the step checks in the lesson scripts also read.
	CS_learnGlobal.gStartLnumber++;	
		
	}
}

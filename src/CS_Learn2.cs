/*
 * Runs the lesson for number 2 with the same step pattern as the other lesson scripts: entering
 * when gLearnId is 2 and gClickGreeny is 0 places it at its local origin, plays two sounds and
 * spawns the big number. Dl1 then appears when gStartLnumber is 1, and after addNumber raises it a
 * second later, Dl2 appears at 2.
 */
using UnityEngine;

public class CS_Learn2 : MonoBehaviour {

	
	
	public Transform bigGsp;
	public GameObject BigGreenNumber;	
	
	public Transform L1sp;
    public GameObject Dl1;
	
	public Transform L2sp;
    public GameObject Dl2;
	
	private AudioSource audioComeIn;
	private AudioSource audioSayNumber;

	/// <summary>
	/// Step: 0 idle, 1 entered, 2 and 3 waiting for gStartLnumber 1 and 2, 500 finished.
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
		
		
		if(CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 2)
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
				
				// Moves gStartLnumber from 1 to 2 after one second, which releases step 3.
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
				
				
				
				pCondition = 500;
				
			
				
			}
			
		
		}
		
		// Leaving to lesson 1 or 3 moves it 20 units along x and resets the step to 0.
		if(CS_learnGlobal.gLearnId == 1 || CS_learnGlobal.gLearnId == 3)
		{
			
			transform.localPosition = new Vector3(20f,0f,0f);
			pCondition = 0;
			
		}
		
		
	}
	
private void addNumber()	
	{
		
	CS_learnGlobal.gStartLnumber++;	
		
		
	}
}

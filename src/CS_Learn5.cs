/*
 * Plays the lesson for the number 5. When gLearnId becomes 5 while gClickGreeny is 0, it moves
 * into view, plays its two sounds and spawns the big number. pCondition then steps from 2 to 6,
 * and each step waits for gStartLnumber to equal its piece number, spawns that piece (Dl1 to Dl5)
 * and, except for the last, schedules addNumber to advance the counter a second later. Lesson id 4
 * or 6 moves it aside and resets pCondition.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CS_Learn5 : MonoBehaviour {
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

	private AudioSource audioComeIn;
	private AudioSource audioSayNumber;
	private int pCondition;

	void Start () {
		AudioSource[] audioSources;
		audioSources = gameObject.GetComponents<AudioSource>();

		audioComeIn = audioSources[0];
		audioSayNumber = audioSources[1];

		pCondition = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if( CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 5 ) {
			transform.localPosition = Vector3.zero;
			if( pCondition == 0 ) {
				audioComeIn.Play();
				audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition++;
			}
		}
		// This runs every frame while id 4 or 6 holds, so pCondition stays 0 and the intro can
		// replay once id 5 and gClickGreeny 0 return.
		if( CS_learnGlobal.gLearnId == 4 || CS_learnGlobal.gLearnId == 6 ) {
			transform.localPosition = new Vector3( 20f , 0f , 0f );
			pCondition = 0;
		}

		if( pCondition == 1 ) {
			Instantiate( BigGreenNumber , bigGsp.position , transform.rotation );
			pCondition++;
		}

		if( pCondition == 2 && CS_learnGlobal.gStartLnumber == 1 ) {
			audioComeIn.Play();
			Instantiate( Dl1 , L1sp.position , transform.rotation );
			Invoke( "addNumber", 1f );
			pCondition++;
		}

		if( pCondition == 3 && CS_learnGlobal.gStartLnumber == 2 ) {
			audioComeIn.Play();
			Instantiate( Dl2 , L2sp.position , transform.rotation );
			Invoke( "addNumber", 1f );
			pCondition++;
		}

		if( pCondition == 4 && CS_learnGlobal.gStartLnumber == 3 ) {
			audioComeIn.Play();
			Instantiate( Dl3 , L3sp.position , transform.rotation );
			Invoke( "addNumber", 1f );
			pCondition++;
		}

		if( pCondition == 5 && CS_learnGlobal.gStartLnumber == 4 ) {
			audioComeIn.Play();
			Instantiate( Dl4 , L4sp.position , transform.rotation );
			Invoke( "addNumber", 1f );
			pCondition++;
		}

		if( pCondition == 6 && CS_learnGlobal.gStartLnumber == 5 ) {
			audioComeIn.Play();
			Instantiate( Dl5 , L5sp.position , transform.rotation );
			// State 500 matches no branch, ending the sequence with gStartLnumber left at 5.
			pCondition = 500;
		}


	}

	void addNumber() {
		CS_learnGlobal.gStartLnumber++;
	}

}

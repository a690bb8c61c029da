/*
 * Plays the lesson for the number 4 with a pCondition state machine, sharing gLearnId,
 * gClickGreeny and gStartLnumber through CS_learnGlobal. Entry needs gLearnId 4 and gClickGreeny
 * 0, and setting gClickGreeny to 1 keeps the intro from firing again. Dl1 to Dl4 then spawn as
 * gStartLnumber counts up from 1. Lesson id 3 or 5 moves the object aside and rewinds it to state
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CS_Learn4 : MonoBehaviour {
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

		if( CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 4 ) {
			transform.localPosition = Vector3.zero;
			if( pCondition == 0 ) {
				audioComeIn.Play();
				audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition++;
			}
		}
		if( CS_learnGlobal.gLearnId == 3 || CS_learnGlobal.gLearnId == 5 ) {
			transform.localPosition = new Vector3( 20f , 0f , 0f );
			pCondition = 0;
		}

		// The big number spawns in the frame the sounds start, then pCondition 2 waits for
		// gStartLnumber to reach 1.
		if( pCondition == 1 ) {
			Instantiate( BigGreenNumber , bigGsp.position , transform.rotation );
			pCondition++;
		}

		if( pCondition == 2 && CS_learnGlobal.gStartLnumber == 1 ) {
			audioComeIn.Play();
			Instantiate( Dl1 , L1sp.position , transform.rotation );
			// addNumber runs one second later and raises gStartLnumber to 2, which unlocks the Dl2
			// step on a later frame, so the four pieces arrive about a second apart.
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
			// No addNumber is scheduled here, so gStartLnumber stops at 4.
			pCondition = 500;
		}


	}


	void addNumber() {
		CS_learnGlobal.gStartLnumber++;
	}

}

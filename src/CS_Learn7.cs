/*
 * Plays the lesson for the number 7 with a pCondition state machine advanced in Update and
 * coordinated through the CS_learnGlobal fields gLearnId, gClickGreeny and gStartLnumber. With
 * gLearnId 7 and gClickGreeny 0, it moves to its parent's origin, plays both sounds and spawns the
 * big number in that same frame. States 2 to 8 then spawn Dl1 to Dl7 in order. Each state waits
 * for gStartLnumber to match and, except for the last, calls addNumber after one second to release
 * the next. Lesson id 6 or 8 moves it to x = 20 and rewinds it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CS_Learn7 : MonoBehaviour {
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

	private AudioSource audioComeIn;
	private AudioSource audioSayNumber;
	private int pCondition;

	void Start () {
		AudioSource[] audioSources;
		audioSources = gameObject.GetComponents<AudioSource>();

		// The first AudioSource component on this object is used as the entry sound and the second
		// as the number voice.
		audioComeIn = audioSources[0];
		audioSayNumber = audioSources[1];

		pCondition = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if( CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 7 ) {
			transform.localPosition = Vector3.zero;
			if( pCondition == 0 ) {
				audioComeIn.Play();
				audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition++;
			}
		}
		if( CS_learnGlobal.gLearnId == 6 || CS_learnGlobal.gLearnId == 8 ) {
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
			// If gStartLnumber reaches 1 at time t, Dl1 appears at t, Dl2 near t+1, and Dl7 near
			// t+6.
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
			Invoke( "addNumber", 1f );
			pCondition++;
		}

		if( pCondition == 7 && CS_learnGlobal.gStartLnumber == 6 ) {
			audioComeIn.Play();
			Instantiate( Dl6 , L6sp.position , transform.rotation );
			Invoke( "addNumber", 1f );
			pCondition++;
		}

		if( pCondition == 8 && CS_learnGlobal.gStartLnumber == 7 ) {
			audioComeIn.Play();
			Instantiate( Dl7 , L7sp.position , transform.rotation );
			// No addNumber follows, so gStartLnumber stays at 7, and state 500 stops every branch
			// until a neighbouring lesson id resets pCondition.
			pCondition = 500;
		}


	}

	void addNumber() {
		CS_learnGlobal.gStartLnumber++;
	}
}

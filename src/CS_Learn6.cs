/*
 * Plays the lesson for the number 6 through pCondition, a per-frame state counter, and the shared
 * CS_learnGlobal fields gLearnId, gClickGreeny and gStartLnumber. The intro fires when gLearnId is
 * 6 and gClickGreeny is 0: it moves the object to its parent's origin, plays both sounds and
 * spawns the big number. The six pieces Dl1 to Dl6 then spawn at their matching points as
 * gStartLnumber goes from 1 to 6, advanced by addNumber a second after each spawn. Lesson id 5 or
 * 7 moves it to x = 20 and resets the state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CS_Learn6 : MonoBehaviour {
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

	private AudioSource audioComeIn;
	private AudioSource audioSayNumber;
	private int pCondition;

	void Start () {
		AudioSource[] audioSources;
		audioSources = gameObject.GetComponents<AudioSource>();

		// Requires two AudioSource components on this object; missing ones make Start throw and
		// leave audioSayNumber null.
		audioComeIn = audioSources[0];
		audioSayNumber = audioSources[1];

		pCondition = 0;
	}
	
	// Update is called once per frame
	void Update () {

		if( CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 6 ) {
			transform.localPosition = Vector3.zero;
			if( pCondition == 0 ) {
				audioComeIn.Play();
				audioSayNumber.Play();
				// Setting the flag to 1 makes the entry test false on later frames, so the intro
				// runs once per entry.
				CS_learnGlobal.gClickGreeny = 1;
				pCondition++;
			}
		}
		if( CS_learnGlobal.gLearnId == 5 || CS_learnGlobal.gLearnId == 7 ) {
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
			Invoke( "addNumber", 1f );
			pCondition++;
		}

		if( pCondition == 7 && CS_learnGlobal.gStartLnumber == 6 ) {
			audioComeIn.Play();
			Instantiate( Dl6 , L6sp.position , transform.rotation );
			// The last piece schedules no addNumber, so gStartLnumber stays at 6, and 500 matches
			// no branch, which ends the chain.
			pCondition = 500;
		}


	}

	void addNumber() {
		CS_learnGlobal.gStartLnumber++;
	}

}

/*
 * Plays the lesson for the number 3 as a frame-by-frame state machine kept in pCondition and
 * driven by flags shared through CS_learnGlobal. Once gLearnId is 3 and gClickGreeny is 0, it
 * moves into view, plays both sounds and spawns the big number. Dl1 to Dl3 then appear one by one
 * as gStartLnumber reaches 1, 2 and 3, with addNumber raising that counter a second after each
 * spawn. Lesson id 2 or 4 moves it aside and rewinds it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CS_Learn3 : MonoBehaviour {
	public Transform bigGsp;
	public GameObject BigGreenNumber;
	public Transform L1sp;
	public GameObject Dl1;
	public Transform L2sp;
	public GameObject Dl2;
	public Transform L3sp;
	public GameObject Dl3;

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

		if( CS_learnGlobal.gClickGreeny == 0 && CS_learnGlobal.gLearnId == 3 ) {
			transform.localPosition = Vector3.zero;
			if( pCondition == 0 ) {
				audioComeIn.Play();
				audioSayNumber.Play();
				CS_learnGlobal.gClickGreeny = 1;
				pCondition++;
			}
		}
		if( CS_learnGlobal.gLearnId == 2 || CS_learnGlobal.gLearnId == 4 ) {
			transform.localPosition = new Vector3( 20f , 0f , 0f );
			Debug.Log( "enter 3 hide" );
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
			// 500 matches no branch, so the chain halts with no addNumber pending from this step
			// and gStartLnumber left at 3.
			pCondition = 500;
		}

	}

	void addNumber() {
		CS_learnGlobal.gStartLnumber++;
	}
}

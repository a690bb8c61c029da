/*
 * Static lesson state set by Choose and read by every lesson screen.
 */
using UnityEngine;

public class CS_learnGlobal : MonoBehaviour {
	
	public static int gClickGreeny;
	public static int gLearnId;
	public static int gStartLnumber;
}

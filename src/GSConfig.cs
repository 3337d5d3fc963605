/*
 * Holds leaderboard and achievement identifiers as static strings for other scripts to read, plus
 * a static flag that records whether Google sign-in has succeeded.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {

	public static string LB_1="LEADERBOARD_ID_PLACEHOLDER";
	public static string ACH_1="ACHIEVEMENT_1_ID_PLACEHOLDER";
	public static string ACH_2="ACHIEVEMENT_2_ID_PLACEHOLDER";
	public static string ACH_3="ACHIEVEMENT_3_ID_PLACEHOLDER";
	public static string ACH_4="ACHIEVEMENT_4_ID_PLACEHOLDER";
	public static string ACH_5="ACHIEVEMENT_5_ID_PLACEHOLDER";
	public static string ACH_6="ACHIEVEMENT_6_ID_PLACEHOLDER";
	public static string ACH_7="ACHIEVEMENT_7_ID_PLACEHOLDER";
	public static string ACH_8="ACHIEVEMENT_8_ID_PLACEHOLDER";
	public static string ACH_9="ACHIEVEMENT_9_ID_PLACEHOLDER";
	public static string ACH_10="ACHIEVEMENT_10_ID_PLACEHOLDER";



	/// <summary>
	/// Starts false and is set only by authenticationSucceededEvent; nothing in this class resets
	/// it.
	/// </summary>
	public static bool isSignG = false;
	// Use this for initialization
	void Start () {
		Debug.Log("intialized google");
	}
	
	// Update is called once per frame
	void Update () {


	}

	void OnDisable()
	{

	}
	/// <summary>
	/// Marks the player as signed in. This class does not subscribe it to any event.
	/// </summary>
	private void authenticationSucceededEvent(string param)
	{
		isSignG = true;
		Debug.Log("authenticated by google");
	}

}

/*
 * Holds, as static strings, the PlayerPrefs key names for score, level unlocks, bow purchases and
 * the no-ads flag. Start does nothing.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	

	public static string Score = "archeryscore";
	public static string LevelsUnlocked = "archerylocks";
	public static string Bow2UnLocked = "bow2buy";
	public static string Bow3UnLocked = "bow3buy";
	public static string Bow4UnLocked = "bow4buy";
	public static string Bow5UnLocked = "bow5buy";
	public static string NoAds = "NoAds";
}

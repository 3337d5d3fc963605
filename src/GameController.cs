using UnityEngine;
using System.Collections;

/// <summary>
/// One in every level scene. It holds the level's shared state, counts the seconds played, and
/// opens the win, bonus or fail page once the level is decided.
/// </summary>
public class GameController : MonoBehaviour {

	public static int currentLevel,leveltoload;
	public static int score,totalscore,moneyavailable,bonusscore,coinsearned;
	public static int num_targets,num_jars;
	public static int timer,time_to_complete;
	public static int bowStrength;
	public static bool gamePaused,LEVELCOMPLETE;
	soundcontroller sounds;

	// Use this for initialization
	void Start () {
		currentLevel=leveltoload;
		// Retry on the fail scene reloads the level saved here.
		PlayerPrefs.SetInt("CurrentLevel",currentLevel);
		score=0;
		bonusscore=0;
		coinsearned=0;
		num_targets=0;
		num_jars=0;
		timer=0;
		gamePaused=false;
		LEVELCOMPLETE=false;
		// Above the 50 s that the survival levels last.
		time_to_complete=60;
		StartCoroutine(countTime());
		sounds=GameObject.Find("soundcontroller").GetComponent<soundcontroller>();
		GameObject.Find("soundcontrollerBG").GetComponent<soundcontrollerBG>().playBGSound();
	}

	IEnumerator countTime()
	{
		while(true)
		{
			yield return new WaitForSeconds(1);
			if(!gamePaused)
				timer++;
		}
	}

	// Update is called once per frame
	void Update () {
		// Each page pauses the game, so it opens once.
		if(gamePaused)
			return;

		if(LEVELCOMPLETE)
		{
			sounds.levelcompletesoundd();
			// Levels 4, 8 and 12 are the survival levels, which the bonus page ends.
			if(currentLevel==4 || currentLevel==8 || currentLevel==12)
			{
				BonusLevelComplete.me.showPage();
			}
			else
			{
				int unlocked=Mathf.Min(currentLevel+1,15);
				if(PlayerPrefs.GetInt("archerylocks")<unlocked)
				{
					PlayerPrefs.SetInt("archerylocks",unlocked);
				}
				GameWin.gameWinRef.showWinGame();
			}
		}
		else if(timer>=time_to_complete)
		{
			sounds.levelfailsoundd();
			LevelFailScript.me.showpage();
		}
	}
}

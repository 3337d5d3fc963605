/*
 * Lays out and animates the bonus-level results panel. Start sizes the texts and textures relative
 * to the screen and places the panel and next button above or below the visible area. showPage
 * then pauses play, slides them in, adds the round's score to the saved totals once and fills in
 * the texts. Update watches for a tap on the next button, moves the saved level unlock forward for
 * certain level numbers and loads the upgrade scene. Game state is shared through GameController's
 * static fields, and showPage relies on the references Start finds, so it must run after Start.
 */
using UnityEngine;
public class BonusLevelComplete : MonoBehaviour {

	GUITexture bonuslevelbg,blackbg;
	bool pageenabled;
	public static BonusLevelComplete me;
	GUITexture nextbtn;
	GUIText score_t,total_t,coins_t;
	bool scoreonce;
	// Use this for initialization
	void Start () {

		me = this;
		scoreonce=false;
				
		//score 1

		coins_t = GameObject.Find("coinsearned_text").guiText;
		// GUIText positions are viewport fractions (0 to 1), and the font size follows screen
		// height: 3% of a 720-pixel screen is 21.6, rounded up to 22.
		coins_t.transform.position = new Vector3(0.55f,0.575f,3);
		coins_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);

		score_t = GameObject.Find("score_text").guiText;
		score_t.transform.position = new Vector3(0.55f,0.48f,3);
		score_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		//score 2
		
		total_t = GameObject.Find("totalscore_text").guiText;
		total_t.transform.position = new Vector3(0.55f,0.39f,3);
		total_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		Transform tran;



		//black bg
		tran = transform.FindChild("lc_bg_black");
		blackbg = tran.guiTexture;
		blackbg.pixelInset =  new Rect(0f,0f,Screen.width,Screen.height);
		blackbg.transform.position = new Vector3(0,0,1);


		//bonus level bg
		tran = transform.FindChild("bonus_lc_bg");
		bonuslevelbg = tran.guiTexture;
		bonuslevelbg.pixelInset =  new Rect(0f,0f,Screen.width*0.6f,Screen.height*0.8f);
		// A y of 2.09 keeps the panel above the visible area until showPage moves it down to 0.09.
		bonuslevelbg.transform.position = new Vector3(0.2f,2.09f,2);
		
//next btn
		tran = transform.FindChild("bonus_nextbtn");
		nextbtn = tran.guiTexture;
		nextbtn = GUIUtils.FindAndFit("bonus_nextbtn");
		nextbtn.transform.position = new Vector3(0.45f,-1.09f,3);
	}
	
	public void showPage()
	{
		beepcontrol.obj.stopBeepSound();
		GameController.gamePaused=true;
		iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.5f,"time",1));
	
		iTween.MoveTo(bonuslevelbg.gameObject,iTween.Hash("y",0.09f,"time",1));

		
		iTween.MoveTo(nextbtn.gameObject,iTween.Hash("y",0.2f,"time",1));
		pageenabled=true;
		
		// scoreonce keeps a repeated showPage call from adding the same score to the totals twice.
		if(!scoreonce)
		{
			GameController.totalscore=GameController.totalscore+GameController.score;
			GameController.moneyavailable=GameController.moneyavailable+GameController.score;
			PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
			PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
			scoreonce=true;
		}
		
		//main page texts
		score_t.text = ""+GameController.score;	
		total_t.text = ""+GameController.totalscore;	
		coins_t.text = ""+GameController.coinsearned;


	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
		if((nextbtn.GetScreenRect()).Contains(Input.mousePosition))
			{
				int lastlvlplayed = PlayerPrefs.GetInt("archerylocks");
				// The unlock only moves forward. Finishing level 8 with a saved value of 6 stores
				// 9, but a saved value of 10 is left alone.
				if(GameController.currentLevel == 4 && lastlvlplayed <= 4)
				{
					PlayerPrefs.SetInt("archerylocks",5);
				}
				if(GameController.currentLevel == 8 && lastlvlplayed <= 8)
				{
					PlayerPrefs.SetInt("archerylocks",9);
				}
				if(GameController.currentLevel == 12 && lastlvlplayed <= 13)
				{
					PlayerPrefs.SetInt("archerylocks",13);
				}

				Application.LoadLevel("upgrade");
				// leveltoload is static, so the value survives the scene change.
				GameController.leveltoload = GameController.currentLevel+1;
			}
		}
	}
}

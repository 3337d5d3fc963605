/*
 * Builds the level-won screen. Start sizes the elements and parks them off screen: the buttons at
 * y -5, the texts at x 1.55 and the panel at y 1.5. showWinGame pauses play, fades in a dark
 * overlay, slides the panel in, brings the texts and buttons in on staggered delays, and adds the
 * round's score to the saved totals once. Update acts on taps on the home and more-games buttons
 * only after the page has been shown.
 */
using UnityEngine;
public class GameWin : MonoBehaviour {

	public static GameWin gameWinRef;
	GUITexture background,blackbg;
	GUITexture home_btn,moregames_btn;
	GUIText score_t;
	GUIText total_t;
	bool pageenabled;
	bool scoreonce;	
	// Use this for initialization
	void Start () {
		gameWinRef = this;
		
		scoreonce=false;
						
		//score
		score_t = GameObject.Find("score_text").guiText;
		score_t.transform.position = new Vector3(1.55f,0.52f,3);
		score_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		total_t = GameObject.Find("totalscore_text").guiText;
		total_t.transform.position = new Vector3(1.55f,0.41f,3);
		total_t.fontSize = Mathf.CeilToInt(Screen.height * 0.03f);
		
		Transform tran;

		//home btn
		tran = transform.FindChild("home_btn");
		home_btn = tran.guiTexture;
		// Both dimensions come from screen width, so the buttons stay square at any aspect ratio.
		home_btn.pixelInset = new Rect(0f,0f,Screen.width*0.085f,Screen.width*0.085f);
		home_btn.transform.position = new Vector3(0.4f,-5f,2);
		
		//moregames btn
		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset = new Rect(0f,0f,Screen.width*0.085f,Screen.width*0.085f);
		moregames_btn.transform.position = new Vector3(0.55f,-5f,2);

		//black bg
		blackbg = GameObject.Find("lc_bg_black").guiTexture;
		blackbg.pixelInset =  new Rect(0f,0f,Screen.width,Screen.height);
		blackbg.transform.position = new Vector3(0,0,1);

		background = GameObject.Find("lc_main").guiTexture;
		background.pixelInset = new Rect(0,0,Screen.width*0.7f,Screen.height*0.95f);
		background.transform.position = new Vector3(0.17f,1.5f,1.2f);
	}
	
	public void showWinGame()
	{
		beepcontrol.obj.stopBeepSound();
		GameController.gamePaused=true;
		iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.5f,"time",1));
	
		iTween.MoveTo(background.gameObject,iTween.Hash("y",0.03f,"time",1));
		
		// The delays set the arrival order after the 1-second panel slide: texts at 1.3 s,
		// more-games at 1.6 s and home at 1.9 s.
		iTween.MoveTo(home_btn.gameObject,iTween.Hash("y",0.24f,"time",0.8f,"delay",1.9f,"easeType","easeOutExpo"));
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.24f,"time",0.8f,"delay",1.6f,"easeType","easeOutExpo"));
		iTween.MoveTo(score_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.3f,"easeType","easeOutExpo"));
		iTween.MoveTo(total_t.gameObject,iTween.Hash("x",0.55f,"time",0.8f,"delay",1.3f,"easeType","easeOutExpo"));

		pageenabled=true;
		
		if(!scoreonce)
		{
			// The total also gets bonusscore, but money gets only score. With a score of 50 and a
			// bonus of 20, the total rises by 70 and money by 50.
			GameController.totalscore=GameController.totalscore+GameController.score+GameController.bonusscore;
			GameController.moneyavailable=GameController.moneyavailable+GameController.score;
			PlayerPrefs.SetInt("archeryscore",GameController.totalscore);
			PlayerPrefs.SetInt("archerymoney",GameController.moneyavailable);
			scoreonce=true;
		}
		
		//main page texts
		score_t.text = ""+GameController.score;
		total_t.text = ""+GameController.totalscore;
	}
	
	void Update()
	{
		// Taps are ignored until showWinGame sets pageenabled, so the off-screen buttons can't be
		// pressed.
		if(pageenabled)
		{
			if(Input.GetMouseButtonDown(0))
			{
				if((home_btn.GetScreenRect()).Contains(Input.mousePosition))
				{
					Application.LoadLevel("menupage");
				}
				
				if((moregames_btn.GetScreenRect()).Contains(Input.mousePosition))
				{
					GameConfigs.mee.ShowMoreGames();
				}
			}
		}
	}
}

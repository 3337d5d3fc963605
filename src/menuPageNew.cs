/*
 * Runs a menu built from GUITexture objects. Start fits and places each texture, then starts
 * iTween slide, fade and scale animations staggered by delay. Update hit-tests mouse presses
 * against the textures' screen rectangles. Play and settings load scenes asynchronously, and more
 * games calls GameConfigs.mee.ShowMoreGames. The static showedtimes counts how often this menu has
 * started in the session.
 */
using UnityEngine;

public class menuPageNew : MonoBehaviour {
	
	/// <summary>
	/// Static, so it survives scene loads; nothing here resets it.
	/// </summary>
	public static int showedtimes =0;
	GUITexture title_archery;
	GUITexture play_glow;
	GUITexture play_btn;
	GUITexture moregames_btn;
	GUITexture settings_btn;
	GUITexture title_3d;
	GUITexture leaderboard_icon;
	GUITexture achievement_icon;
	
	int timer=110;


	/// <summary>
	/// Each SetInt writes the same key, so "archerylocks" ends at 15. "archerymoney" is set to
	/// 100000 and then copied into GameController.moneyavailable.
	/// </summary>
	void UnlockAllLevels()
	{
		PlayerPrefs.SetInt("archerylocks",2);
		
		PlayerPrefs.SetInt("archerylocks",3);
		PlayerPrefs.SetInt("archerylocks",4);
		PlayerPrefs.SetInt("archerylocks",5);
		PlayerPrefs.SetInt("archerylocks",6);
		PlayerPrefs.SetInt("archerylocks",7);
		PlayerPrefs.SetInt("archerylocks",8);
		PlayerPrefs.SetInt("archerylocks",9);
		PlayerPrefs.SetInt("archerylocks",10);	
		PlayerPrefs.SetInt("archerylocks",11);
		PlayerPrefs.SetInt("archerylocks",12);	
		PlayerPrefs.SetInt("archerylocks",13);	
		PlayerPrefs.SetInt("archerylocks",14);
		PlayerPrefs.SetInt("archerylocks",15);
		PlayerPrefs.SetInt("archerymoney",100000);
		
		GameController.moneyavailable =  PlayerPrefs.GetInt("archerymoney");
	}

	
	
	void Awake()
	{

	}

	void Start () {
		
		
		title_archery=GameObject.Find("title_archery").guiTexture;
		// The texture returned by GUIUtils.FindAndFit is the one used from here on.
		title_archery = GUIUtils.FindAndFit("title_archery");
		// GUITexture positions are viewport fractions, so y 1 places the title at the top edge.
		// After 0.5 s the tween drops it to 0.6.
		title_archery.transform.position = new Vector3(0.16f,1f,0.1f);
		iTween.MoveTo(title_archery.gameObject,iTween.Hash("y",0.6f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
				
		play_btn=GameObject.Find("play_btn").guiTexture;
		play_btn = GUIUtils.FindAndFit("play_btn");
		play_btn.transform.position = new Vector3(0.455f,0.3f,0.2f);
		// For a GUITexture, localScale adds a fraction of the screen size to the pixel inset. A
		// negative start that tweens to 0 therefore grows the button to its fitted size while it
		// fades to 0.6 alpha.
		play_btn.transform.localScale = new Vector3(-0.2f,-0.1f,1);
		iTween.FadeTo(play_btn.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",1.4f));
		iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",1.4f));
		

		settings_btn=GameObject.Find("settings_btn").guiTexture;
		settings_btn = GUIUtils.FindAndFit("settings_btn");
		// y -1 is below the screen; the tween lifts the button to 0.1 after 1.1 s, and more games
		// follows at 1.2 s.
		settings_btn.transform.position = new Vector3(0.26f,-1,0.3f);
		iTween.MoveTo(settings_btn.gameObject,iTween.Hash("y",0.1,"time",0.5f,"easeType","easeOutExpo","delay",1.1f));
		
		
		moregames_btn=GameObject.Find("moregames_btn").guiTexture;
		moregames_btn=  GUIUtils.FindAndFit("moregames_btn");
		
		moregames_btn.transform.position = new Vector3(0.65f,-1,0.3f);
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.1,"time",0.5f,"easeType","easeOutExpo","delay",1.2f));
		





		showedtimes++;
		
		
		
		
		// delayrunaction only cancels its own pending invoke.
		Invoke("delayrunaction", 2f);
		
		
	}
	
	void delayrunaction()
	{
		CancelInvoke("delayrunaction");    
	}
	
	
	
	void Update () {
		
		

		
		if(Input.GetMouseButtonDown(0))
		{
			
			// The checks are separate ifs, so one press runs every branch whose rectangle contains
			// the mouse.
			if(play_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("chapterselection");
			}
			
			if(moregames_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				print("moregames button");
				GameConfigs.mee.ShowMoreGames();
			}
			
			
			if(settings_btn.GetScreenRect().Contains(Input.mousePosition))
			{	
				Application.LoadLevelAsync("setting");
			}
		
		}
}
}

/*
 * Start sizes each GUITexture's pixelInset from the screen size and places it off screen or
 * transparent. It then staggers iTween moves, fades and scales, so the background, titles, play
 * button and bottom icons arrive in turn between 0 and 1.6 s. Update counts down a frame timer
 * that activates the particle system, and routes left-clicks by testing the mouse position against
 * each texture's screen rectangle. Play and settings load scenes asynchronously.
 */
using UnityEngine;

public class menuScriptNSR : MonoBehaviour {

	GUITexture menubg;
	GUITexture title_archery;
	GUITexture play_glow;
	GUITexture play_btn;
	GUITexture moregames_btn;
	GUITexture settings_btn;
	GUITexture title_3d;
	GUITexture leaderboard_icon;
	GUITexture achievement_icon;
	public ParticleSystem particles;

	soundcontroller sc;

	/// <summary>
	/// Static per-session count of menu starts; nothing here resets it.
	/// </summary>
	public static int showedtimes =0;
	
	/// <summary>
	/// Frames to wait before the particles appear; at 60 fps, 110 frames is about 1.8 s.
	/// </summary>
	int timer=110;
	
	
	
	void Start () {

		print ("allmenu");

		menubg=GameObject.Find("menubg").guiTexture;
		// A full-screen inset at position 0,0 covers the screen from the bottom-left corner.
		menubg.pixelInset = new Rect(0, 0, Screen.width,Screen.height);
		menubg.transform.position = new Vector3(0,0,0);

		// Alpha is zeroed first so the FadeTo to 1 fades the background in over 0.5 s.
		Color c = menubg.color;
		c.a=0;
		menubg.color = c;
		iTween.FadeTo(menubg.gameObject,iTween.Hash("alpha",1,"time",0.5f));
		
		title_archery=GameObject.Find("title_archery").guiTexture;
		// Both sides are sized from Screen.width, so the title keeps a 0.55:0.3 shape on any
		// screen. It starts at x 1.05, past the right edge, and slides to 0.22.
		title_archery.pixelInset = new Rect(0, 0, Screen.width*0.55f,Screen.width*0.3f);
		title_archery.transform.position = new Vector3(1.05f,0.49f,0.1f);
		iTween.MoveTo(title_archery.gameObject,iTween.Hash("x",0.22f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
		
		title_3d=GameObject.Find("title_3d").guiTexture;
		title_3d.pixelInset = new Rect(0, 0, Screen.width*0.08f,Screen.width*0.08f);
		// Starts at x -0.1, left of the screen, and slides in to 0.67 at the same time as the
		// title.
		title_3d.transform.position = new Vector3(-0.1f,0.6f,0.1f);
		iTween.MoveTo(title_3d.gameObject,iTween.Hash("x",0.67f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
		
		
		play_glow=GameObject.Find("play_glow").guiTexture;
		// Its height uses Screen.height, so the glow stretches with the screen's aspect ratio.
		play_glow.pixelInset = new Rect(0, 0, Screen.width*0.25f,Screen.height*0.45f);
		play_glow.transform.position = new Vector3(0.4f,0.15f,0.1f);
		// Negative scale shrinks the glow below its inset size; tweening to 0 grows it back while
		// it fades to 0.5 alpha.
		play_glow.transform.localScale = new Vector3(-0.3f,-0.3f,1);
		iTween.FadeTo(play_glow.gameObject,iTween.Hash("alpha",0.5f,"delay",0.5f,"time",1f));
		iTween.ScaleTo(play_glow.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.5f));
		
		
		play_btn=GameObject.Find("play_btn").guiTexture;
		play_btn.pixelInset = new Rect(0, 0, Screen.width*0.27f,Screen.width*0.067f);
		play_btn.transform.position = new Vector3(0.4f,0.27f,0.2f);
		play_btn.transform.localScale = new Vector3(-0.2f,-0.1f,1);
		iTween.FadeTo(play_btn.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",0.8f));
		iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.8f));
		

		settings_btn=GameObject.Find("settings_btn").guiTexture;
		settings_btn.pixelInset = new Rect(0, 0, Screen.width*0.08f,Screen.width*0.08f);
		settings_btn.transform.position = new Vector3(0.35f,-1,0.3f);
		// easeOutBack overshoots slightly before settling at y 0.01. The icons start at 1, 1.2 and
		// 1.6 s.
		iTween.MoveTo(settings_btn.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1f));
		
		
		moregames_btn=GameObject.Find("moregames_btn").guiTexture;
		moregames_btn.pixelInset = new Rect(0, 0, Screen.width*0.085f,Screen.width*0.083f);
		moregames_btn.transform.position = new Vector3(0.48f,-1,0.3f);
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.2f));



		
		leaderboard_icon=GameObject.Find("leader").guiTexture;
		leaderboard_icon.pixelInset = new Rect(0, 0, Screen.width*0.07f,Screen.width*0.07f);
		leaderboard_icon.transform.position = new Vector3(0.23f,-1.01f,0.4f);
		iTween.MoveTo(leaderboard_icon.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.6f));

		achievement_icon=GameObject.Find("achive").guiTexture;
		achievement_icon.pixelInset = new Rect(0, 0, Screen.width*0.07f,Screen.width*0.07f);
		achievement_icon.transform.position = new Vector3(0.75f,-1.01f,0.4f);
		iTween.MoveTo(achievement_icon.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.6f));

		showedtimes++;
		
		
		
		

		// delayrunaction has an empty body, so this call has no effect.
		Invoke("delayrunaction", 2f);
		
		
	}
	
	void delayrunaction()
	{
	}
	
	
	
	void Update () {
		
		
		// particles must be assigned in the inspector. Once timer reaches 0, SetActive(true) runs
		// on every frame.
		if(timer>0)
			timer--;
		else
		{
			particles.gameObject.SetActive(true);
		}
				
		if(Input.GetMouseButtonDown(0))
		{
			
			if(play_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevelAsync("chapterselection");
			}
			
			
			if(settings_btn.GetScreenRect().Contains(Input.mousePosition))
			{	
				Application.LoadLevelAsync("setting");
			}
			
			// Presses on the leaderboard and achievement icons are detected, but their branches
			// take no action.
			if(leaderboard_icon.GetScreenRect().Contains(Input.mousePosition))
			{
				

			}

			if(achievement_icon.GetScreenRect().Contains(Input.mousePosition))
			{
				

			}



			
		}


		
	}
}

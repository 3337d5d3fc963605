/*
 * Sets up the main menu: it places each GUITexture by screen-relative pixel size and viewport
 * position, then animates it in with iTween tweens whose delays stagger the arrival. Update counts
 * down a frame timer before switching on the particle effect, and turns a press on the play or
 * settings button into an asynchronous scene load.
 */
using UnityEngine;



public class MenuScript : MonoBehaviour {
	
	
	public ParticleSystem particles;
	
	
	GUITexture menubg;
	
	GUITexture title_archery;
	
	GUITexture play_glow;
	
	GUITexture play_btn;
	
	GUITexture moregames_btn;
	
	GUITexture settings_btn;
	
	GUITexture title_3d;
	
	GUITexture leaderboard_icon;
	GUITexture achievement_icon;
	
	
	/// <summary>
	/// Static, so it counts Start calls across scene loads for the whole session.
	/// </summary>
	public static int showedtimes=0;
	
	soundcontroller sc;
	// Use this for initialization
	
	void Start () {
	
		print("start");
		
		menubg=GameObject.Find("menubg").guiTexture;
		
		menubg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		menubg.transform.position=new Vector3(0,0,0);
		
		// The background's alpha is set to 0 first so the FadeTo tween brings it in from
		// transparent to opaque over 0.5 s.
		Color tempcolor=menubg.color;
		
		tempcolor.a=0;
		
		menubg.color=tempcolor;
		
		iTween.FadeTo (menubg.gameObject,iTween.Hash("alpha",1,"time",0.5f));
		
		title_archery=GameObject.Find("title_archery").guiTexture;
		
		title_archery.pixelInset=new Rect(0,0,Screen.width*0.55f,Screen.width*0.30f);
		
		// The title starts at x 1.05, past the right edge, and slides in to 0.22.
		title_archery.transform.position=new Vector3(1.05f,0.49f,0.1f);
		
		iTween.MoveTo(title_archery.gameObject,iTween.Hash("x",0.22f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
		
		//-----------3d
		
		title_3d=GameObject.Find("title_3d").guiTexture;
		
		title_3d.pixelInset=new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		
		title_3d.transform.position=new Vector3(-0.1f,0.6f,0.1f);
		
		iTween.MoveTo(title_3d.gameObject,iTween.Hash("x",0.67f,"time",1f,"delay",0.5f,"easeType","easeOutExpo"));
		play_glow=GameObject.Find("play_glow").guiTexture;
		
		play_glow.pixelInset=new Rect(0,0,Screen.width*0.25f,Screen.height*0.45f);
		
		play_glow.transform.position=new Vector3(0.4f,0.15f,0.1f);
		
		// A negative scale shrinks the GUITexture below its pixelInset size. Tweening the scale
		// back to 0 lets it grow to full size while it fades to half alpha.
		play_glow.transform.localScale=new Vector3(-0.3f,-0.3f,1f);
		
		iTween.FadeTo(play_glow.gameObject,iTween.Hash("alpha",0.5f,"delay",0.5f,"time",1f));
		
		iTween.ScaleTo(play_glow.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.5f));
		
		
		play_btn=GameObject.Find("play_btn").guiTexture;
		
		play_btn.pixelInset=new Rect(0,0,Screen.width*0.27f,Screen.width*0.067f);
		
		play_btn.transform.position=new Vector3(0.4f,0.27f,0.2f);
		
		play_btn.transform.localScale=new Vector3(-0.2f,-0.1f,1f);
		
		iTween.FadeTo(play_btn.gameObject,iTween.Hash("alpha",0.6f,"time",0.5f,"delay",0.8f));
		
		iTween.ScaleTo(play_btn.gameObject,iTween.Hash("x",0,"y",0,"time",0.5f,"delay",0.8f));
		
		settings_btn=GameObject.Find("settings_btn").guiTexture;
		
		settings_btn.pixelInset=new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		
		// The bottom buttons start at y -1, off screen, and rise to 0.01 with delays of 1, 1.2 and
		// 1.6 s, so they arrive one after another.
		settings_btn.transform.position=new Vector3(0.35f,-1f,0.3f);
		
		iTween.MoveTo (settings_btn.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1f));

		moregames_btn=GameObject.Find("moregames_btn").guiTexture;
		
		moregames_btn.pixelInset=new Rect(0,0,Screen.width*0.085f,Screen.width*0.083f);
		
		moregames_btn.transform.position=new Vector3(0.48f,-1f,0.3f);
		
		iTween.MoveTo (moregames_btn.gameObject,iTween.Hash("y",0.01,"time",0.9f,"easeType","easeOutBack","delay",1.2f));
		
		
		
		leaderboard_icon=GameObject.Find("leader").guiTexture;
		leaderboard_icon.pixelInset= new Rect(0, 0, Screen.width * 0.07f, Screen.width * 0.07f);
		leaderboard_icon.transform.position = new Vector3(0.23f, -1.01f, 0.4f);
		iTween.MoveTo(leaderboard_icon.gameObject, iTween.Hash("y", 0.01, "time", 0.9f, "easeType", "easeOutBack", "delay", 1.6f));
	
		achievement_icon=GameObject.Find("achive").guiTexture;
		achievement_icon.pixelInset= new Rect(0, 0, Screen.width * 0.07f, Screen.width * 0.07f);
		achievement_icon.transform.position = new Vector3(0.75f, -1.01f, 0.4f);
		iTween.MoveTo(achievement_icon.gameObject, iTween.Hash("y", 0.01, "time", 0.9f, "easeType", "easeOutBack", "delay", 1.6f));
		
		// Incremented after every texture has been set up.
		showedtimes++;
	}
	
	/// <summary>
	/// Counted in frames, not seconds, so the particle delay depends on frame rate. At 60 fps, 110
	/// frames is about 1.8 s.
	/// </summary>
	int timer=110;
	
	
	
	// Update is called once per frame
	
	void Update () {
	
		if(timer>0)
		{
			timer--;
		}
		else
		{
			// Once the timer reaches 0, this runs again on every later frame, which keeps the
			// particles active.
			particles.gameObject.SetActive(true);
			
		}
		if(Input.GetMouseButtonDown(0))
		{
			
			if(play_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				// LoadLevelAsync does not block, so the menu keeps updating until the new scene
				// takes over.
				Application.LoadLevelAsync("chapterselection");
				
			}
			
			if(settings_btn.GetScreenRect().Contains(Input.mousePosition))
			{
				
				
				Application.LoadLevelAsync("setting");
				
				
				
				
			}
			
			if(leaderboard_icon.GetScreenRect().Contains(Input.mousePosition))
			{
				
				
				
				
				
			}
			
			if(achievement_icon.GetScreenRect().Contains(Input.mousePosition))
			{
				
				
				
				
				
			}
			
		}
		
		
		
	}
}

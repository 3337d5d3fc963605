/*
 * Shows the level-failed panel. Start parks the overlay, panel and buttons off screen. showpage
 * pauses play, fades the overlay in, slides the panel in, brings the buttons in one after another
 * with easeOutBack, and 2.3 s later loads the fail scene through Invoke. Update sends taps to
 * retrying the current level, returning home or the more-games button, but only while pageenabled
 * holds.
 */
using UnityEngine;
public class LevelFailScript : MonoBehaviour {

	bool pageenabled;
	GUITexture blackbg;
	GUITexture background;
	GUITexture tryagain_btn,moregames_btn;
	GUITexture homebtn;

	public static LevelFailScript me;
	
	void Start () {
		me=this;
		
		pageenabled=false;
		
		//black bg
		blackbg = GameObject.Find("lf_bg_black").guiTexture;
		
		blackbg.transform.position = new Vector3(0,0,1);
		
		
		//background
		background = GameObject.Find("lf_main").guiTexture;
		
		// The panel covers 75% by 90% of the screen. At x 0.12 it spans 0.12 to 0.87, which is
		// roughly centred.
		background.pixelInset = new Rect(0,0,Screen.width*0.75f,Screen.height*0.9f);
		background.transform.position = new Vector3(0.12f,1.5f,1.1f);
		
		//tryagain_btn
		tryagain_btn = GameObject.Find("tryagnbtn").guiTexture;
		tryagain_btn.transform.position = new Vector3(0.5f,-1.22f,1.2f);
		
		//moregames_btn
		moregames_btn = GameObject.Find("moregameslf").guiTexture;
		moregames_btn.transform.position = new Vector3(0.8f,-1.02f,1.2f);
		
		Transform tran;
		
		tran = transform.FindChild("home_btn");
		homebtn = tran.guiTexture;
		homebtn.transform.position = new Vector3(0.2f,-1.03f,1.2f);
		homebtn.enabled = true;
	}

	
	public void showpage()
	{
		beepcontrol.obj.stopBeepSound();
		GameController.gamePaused=true;

		iTween.FadeTo(blackbg.gameObject,iTween.Hash("alpha",0.5f,"time",1));

		iTween.MoveTo(background.gameObject,iTween.Hash("y",0.04f,"time",1));

		// The delays of 0.5, 0.7 and 0.9 s with 0.8 s moves mean the last button arrives at 1.7 s,
		// before the scene load at 2.3 s.
		iTween.MoveTo(tryagain_btn.gameObject,iTween.Hash("y",0.1f,"time",0.8,"delay",0.5f,"easeType","easeOutBack"));
		iTween.MoveTo(moregames_btn.gameObject,iTween.Hash("y",0.1f,"time",0.8f,"delay",0.7f,"easeType","easeOutBack"));
		iTween.MoveTo(homebtn.gameObject,iTween.Hash("y",0.1f,"time",0.8f,"delay",0.9f,"easeType","easeOutBack"));
	
		
		// Invoke finds the method by its name as a string, so renaming delayrunaction breaks the
		// call without a compile error.
		Invoke("delayrunaction",2.3f);
	}
	
	void delayrunaction()
	{
		Application.LoadLevel("fail");
	}
	
	void Update()
	{
		if(pageenabled)
		{
			if(Input.GetMouseButtonDown(0))
			{
				if((tryagain_btn.GetScreenRect()).Contains(Input.mousePosition))
				{
					// Each listed level number reloads its own scene, so 7 loads level7. A number
					// with no branch here, such as 4, loads no scene.
					if(GameController.currentLevel==1)
					{
						Application.LoadLevel("level1");
					}
					else if(GameController.currentLevel==2)
					{
						Application.LoadLevel("level2");
					}
					else if(GameController.currentLevel==3)
					{
						Application.LoadLevel("level3");
					}
		
					else if(GameController.currentLevel==5)
					{
						Application.LoadLevel("level5");
					}
					else if(GameController.currentLevel==6)
					{
						Application.LoadLevel("level6");
					}
					else if(GameController.currentLevel==7)
					{
						Application.LoadLevel("level7");
					}
		
					else if(GameController.currentLevel==9)
					{
						Application.LoadLevel("level9");
					}
					else if(GameController.currentLevel==10)
					{
						Application.LoadLevel("level10");
					}
					else if(GameController.currentLevel==11)
					{
						Application.LoadLevel("level11");
					}
					
					else if(GameController.currentLevel==13)
					{
						Application.LoadLevel("level13");
					}
					else if(GameController.currentLevel==14)
					{
						Application.LoadLevel("level14");
					}
					else if(GameController.currentLevel==15)
					{
						Application.LoadLevel("level15");
					}
				}
				
				// These are separate ifs, not else-if, so each tap is tested against every button.
				if((homebtn.GetScreenRect()).Contains(Input.mousePosition))
				{
					Application.LoadLevel("menupage");
				}
				
				if((moregames_btn.GetScreenRect()).Contains(Input.mousePosition))
				{
				}
			}
		}
	}
}

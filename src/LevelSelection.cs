/*
 * Builds the level-selection screen and turns taps on a horizontally scrolling strip of level
 * icons into a level load. Start reads the saved unlock progress into the shared static locks
 * array, lays out the full-screen textures, and parents icons 1 to 7 to one empty "slider" object,
 * each of icons 2 to 7 carrying a child lock overlay. Update moves that slider with the mouse
 * while the button is held, lets it glide to a stop after release, and on release loads the
 * "upgrade" scene for the icon that was pressed. The release only counts as a tap if the pointer
 * did not drag, and only if the level is not locked.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	
	GUITexture background;
	
	GUITexture leftcurton;
	
	GUITexture	rightcurton;

	GUITexture title;
	
	GUITexture icon1;
	
	GUITexture	icon2;
	
	GUITexture	icon3;
	
	GUITexture	icon4;
	
	GUITexture	icon5;
	
	GUITexture	icon6;
	
	GUITexture	icon7;
	
	GUITexture	icon8;

	GUITexture	lock2;
	
	GUITexture	lock3;
	
	GUITexture	lock4;
	
	GUITexture 	lock5;
	
	GUITexture	lock6;
	
	GUITexture	lock7;
	
	GUITexture	lock8;
	
	GUITexture 	backbtn;
	
	GUITexture loadingpage;
	
	GUITexture SelectChapter;
	
	/// <summary>
	/// Lock flag per level, indexed from 0 for level 1; true means locked. Because it is static it
	/// keeps its values across scene loads, and Start overwrites only indices 0 to 8.
	/// </summary>
	public static bool[] locks=new bool[16]{false,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	
	GUITexture TouchArea ;
	
	
	// Use this for initialization
	void Start () {
		
		
		// PlayerPrefs.GetInt returns 0 when the key is absent, and 0 (or any value above 8)
		// matches no branch, so locks keeps its current contents. A value n from 1 to 8 unlocks
		// indices 0 to n-1 and locks indices n to 8. For example, 3 unlocks levels 1 to 3 and
		// locks levels 4 to 9.
		int plloc = PlayerPrefs.GetInt("archerylocks");
		if(plloc==1){
			
			locks[0]=false;
			locks[1]=true;
			locks[2]=true;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			
		}
		if(plloc==2){
			
			locks[0]=false;
			locks[1]=false;
			locks[2]=true;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			
		}
		if(plloc==3){
			
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			
		}
		if(plloc==4){
			
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
		}
		
		
		
		if(plloc==5){
			
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			
		}
		if(plloc==6){
			
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			
		}
		if(plloc==7){
			
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=true;
			locks[8]=true;
			
		}
		if(plloc==8){
			
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=true;
			
		}
		
		
		
		// Only one pointer is tracked, matching the single-position mouse logic in Update.
		Input.multiTouchEnabled=false;
		
		// The loading overlay is sized to the whole screen and given z 10 so it draws above the
		// other GUITextures, then hidden until something activates it.
		loadingpage=GameObject.Find("loading..").guiTexture;
		
		loadingpage.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		loadingpage.transform.position=new Vector3(0,0,10);
		
		loadingpage.gameObject.SetActive(false);
		
		background=GameObject.Find("background").guiTexture;
		
		background.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		// z -1 keeps the background behind every other GUITexture on this screen.
		background.transform.position=new Vector3(0,0,-1);
		
		title=GameObject.Find("title").guiTexture;

		title = GUIUtils.FindAndFit("title");
		title.transform.position=new Vector3(0f,0.1f,0.1f);
	
		TouchArea=GameObject.Find("TouchArea").guiTexture;
		TouchArea = GUIUtils.FindAndFit("TouchArea");

		
		backbtn=GameObject.Find("backbtn").guiTexture;
		
		// Square button at 8% of screen width. It starts at y -1, below the visible area, and
		// slides up to 0.075 after a 0.2 s delay.
		backbtn.pixelInset=new Rect(0,0,Screen.width*0.08f,Screen.width*0.08f);
		
		backbtn.transform.position=new Vector3(0.467f,-1f,0.2f);
		
		iTween.MoveTo (backbtn.gameObject,iTween.Hash("y",0.075,"time",0.5f,"easeType","easeOutExpo","delay",0.2f));
		
		// Empty parent for the icons; Update scrolls every icon at once by changing only this
		// object's x. Its z of 0.2 is the base its children inherit.
		sliderpage=new GameObject();
		
		sliderpage.transform.position=new Vector3(0,0,0.2f);
		
		sliderpage.name="slider";
		
		
		
		icon1=GameObject.Find("icon1").guiTexture;
		
		// Every icon gets the same pixel size, 32% by 20% of screen width. Icons are spaced 0.4
		// viewport units apart (0.1, 0.5, 0.9 … 2.5), so about two and a half fit on screen at a
		// time.
		icon1.pixelInset=new Rect(0,0,Screen.width*0.32f,Screen.width*0.20f);
		
		icon1.transform.position=new Vector3(0.1f,0.23f,0.1f);
		
		// The slider sits at x 0, so each icon keeps the same x after it is parented; from here on
		// it moves only through the slider.
		icon1.transform.parent=sliderpage.transform;
		
		
		
		icon2=GameObject.Find("icon2").guiTexture;
		
		icon2.pixelInset=new Rect(0,0,Screen.width*0.32f,Screen.width*0.20f);
		
		icon2.transform.position=new Vector3(0.5f,0.23f,0.1f);
		
		icon2.transform.parent=sliderpage.transform;
		
		// Lock overlay drawn over icon 2. Parenting it to the icon makes it scroll with the icon
		// and hide along with it.
		lock2=GameObject.Find("lock2").guiTexture;
		
		lock2.pixelInset=new Rect(0,0,Screen.width*0.07f,Screen.width*0.11f);
		
		lock2.transform.position=new Vector3(0.1f,0f,0.15f);
		
		lock2.transform.parent=icon2.transform;
		
		// The overlay is shown only while level 2 is locked; lock3 to lock7 repeat this with
		// locks[2] to locks[6].
		lock2.gameObject.SetActive(locks[1]);
		
		icon3=GameObject.Find("icon3").guiTexture;
		
		icon3.pixelInset=new Rect(0,0,Screen.width*0.32f,Screen.width*0.20f);
		
		icon3.transform.position=new Vector3(0.9f,0.23f,0.1f);
		
		icon3.transform.parent=sliderpage.transform;
		
		lock3=GameObject.Find("lock3").guiTexture;
		
		lock3.pixelInset=new Rect(0,0,Screen.width*0.07f,Screen.width*0.11f);
		
		lock3.transform.position=new Vector3(0.1f,0f,0.15f);
		
		lock3.transform.parent=icon3.transform;
		
		lock3.gameObject.SetActive(locks[2]);
		
		icon4=GameObject.Find("icon4").guiTexture;
		
		icon4.pixelInset=new Rect(0,0,Screen.width*0.32f,Screen.width*0.20f);
		
		icon4.transform.position=new Vector3(1.3f,0.23f,0.1f);
		
		icon4.transform.parent=sliderpage.transform;
		
		lock4=GameObject.Find("lock4").guiTexture;
		
		lock4.pixelInset=new Rect(0,0,Screen.width*0.07f,Screen.width*0.11f);
		
		lock4.transform.position=new Vector3(0.1f,0f,0.15f);
		
		lock4.transform.parent=icon4.transform;
		
		lock4.gameObject.SetActive(locks[3]);
		
		icon5=GameObject.Find("icon5").guiTexture;
		
		icon5.pixelInset=new Rect(0,0,Screen.width*0.32f,Screen.width*0.20f);
		
		icon5.transform.position=new Vector3(1.7f,0.23f,0.1f);
		
		icon5.transform.parent=sliderpage.transform;
		
	
		lock5=GameObject.Find("lock5").guiTexture;
		
		lock5.pixelInset=new Rect(0,0,Screen.width*0.07f,Screen.width*0.11f);
		
		lock5.transform.position=new Vector3(0.1f,0f,0.15f);
		
		lock5.transform.parent=icon5.transform;
		
		lock5.gameObject.SetActive(locks[4]);
		
		icon6=GameObject.Find("icon6").guiTexture;
		
		icon6.pixelInset=new Rect(0,0,Screen.width*0.32f,Screen.width*0.20f);
		
		icon6.transform.position=new Vector3(2.1f,0.23f,0.1f);
		
		icon6.transform.parent=sliderpage.transform;
		
	
		lock6=GameObject.Find("lock6").guiTexture;
		
		lock6.pixelInset=new Rect(0,0,Screen.width*0.07f,Screen.width*0.11f);
		
		lock6.transform.position=new Vector3(0.1f,0f,0.15f);
		
		lock6.transform.parent=icon6.transform;
		
		lock6.gameObject.SetActive(locks[5]);
		
		icon7=GameObject.Find("icon7").guiTexture;
		
		icon7.pixelInset=new Rect(0,0,Screen.width*0.32f,Screen.width*0.20f);
		
		icon7.transform.position=new Vector3(2.5f,0.23f,0.1f);
		
		icon7.transform.parent=sliderpage.transform;
		
	
		lock7=GameObject.Find("lock7").guiTexture;
		
		lock7.pixelInset=new Rect(0,0,Screen.width*0.07f,Screen.width*0.11f);
		
		lock7.transform.position=new Vector3(0.1f,0f,0.15f);
		
		lock7.transform.parent=icon7.transform;
		
		lock7.gameObject.SetActive(locks[6]);
        
	}
	
	/// <summary>
	/// Mouse x from the previous frame; each drag frame replaces it, so the next delta is measured
	/// from there.
	/// </summary>
	float inix;
	
	float finx;
	
	float diff;
	
	bool mousedown=false;
	
	Vector3	sliderpos;
	
	/// <summary>
	/// Horizontal velocity, in viewport units per frame. It is shared between dragging, which sets
	/// it, and gliding, which decays it.
	/// </summary>
	float outspeed;
	
	GameObject sliderpage;
	
	
	/// <summary>
	/// Name of the icon under the last press; it is cleared to "none" on every release.
	/// </summary>
	string clickedon=System.String.Empty;
	
	/// <summary>
	/// Marks that the current press started on an icon and has not yet turned into a drag.
	/// </summary>
	bool	directclick=false;
	
	// Update is called once per frame
	void Update () {
	
		
		
		//function for mover------------------
		
		if(mousedown)
		{
			
			// The delta is taken frame to frame, not from where the drag began.
			finx=Input.mousePosition.x;
			
			diff=finx-inix;
			
			inix=finx;
			
			
			
			// Pixel delta to viewport units. A 50 px move in one frame shifts the strip by 0.05.
			outspeed=diff*0.001f;
			
			sliderpos=sliderpage.transform.position;
			
			sliderpos.x+=outspeed;
			
			// While dragging, the strip may go left as far as -2.7 and right as far as -0.034.
			if(sliderpos.x<-2.7f)
			{
				sliderpos.x=-2.7f;
			}
			
			if(sliderpos.x>-0.034f)
			
			{
				sliderpos.x=-0.034f;
			}
			
			sliderpage.transform.position=sliderpos;
			
			
			// A frame moving more than 5 px cancels the pending tap, so scrolling never loads a
			// level on release.
			if(diff>5||diff<-5)
			
			{
				directclick=false;
			}
			
		}
		
		if(!mousedown)
		{
			sliderpos=sliderpage.transform.position;
			
			// After release the last drag speed decays by 10% per frame. Starting from 0.05, the
			// strip glides a further 0.05 × 9 = 0.45 in total.
			outspeed*=0.9f;
			
			sliderpos.x+=outspeed;
			
			// When released, the left limit tightens to -1.894, so a strip dragged past it snaps
			// back on the first frame after release.
			if(sliderpos.x<-1.8941f)
			{
				sliderpos.x=-1.894f;
			}
			
			if(sliderpos.x>-0.034f)
			
			{
				sliderpos.x=-0.034f;
			}
			
			sliderpage.transform.position=sliderpos;
			
		}
		
		
		// A release loads a level only if the press began on an icon (directclick) and no drag
		// frame cleared it.
		if(Input.GetMouseButtonUp(0))
		{
			mousedown=false;
			
			if(directclick)
			{
				
				
				
				// Level 1 has no lock check and can always be loaded.
				if(clickedon=="icon1")
				{
					GameController.leveltoload=1;
					
					Application.LoadLevel("upgrade");
					
				}
				
				// Each later icon loads only if locks at its level index minus one is false. The
				// chosen level goes to GameController.leveltoload before the scene change.
				if(clickedon=="icon2"&&!locks[1])
				{
					GameController.leveltoload=2;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon3"&&!locks[2])
				{
					GameController.leveltoload=3;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon4"&&!locks[3])
				{
					GameController.leveltoload=4;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon5"&&!locks[4])
				{
					GameController.leveltoload=5;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon6"&&!locks[5])
				{
					GameController.leveltoload=6;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon7"&&!locks[6])
				{
					GameController.leveltoload=7;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon8"&&!locks[7])
				{
					GameController.leveltoload=8;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon9"&&!locks[8])
				{
					GameController.leveltoload=9;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon10"&&!locks[9])
				{
					GameController.leveltoload=10;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon11"&&!locks[10])
				{
					GameController.leveltoload=11;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon12"&&!locks[11])
				{
					GameController.leveltoload=12;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon13"&&!locks[12])
				{
					GameController.leveltoload=13;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon14"&&!locks[13])
				{
					GameController.leveltoload=14;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon15"&&!locks[14])
				{
					GameController.leveltoload=15;
					
					Application.LoadLevel("upgrade");
					
				}
				
				if(clickedon=="icon16"&&!locks[15])
				{
					GameController.leveltoload=15;
					
					Application.LoadLevel("upgrade");
					
				}
				
			}
			// The tap state is reset on every release, whether or not a level was loaded.
			directclick=false;
			
			clickedon="none";
			
		}
		
		// The press is handled after the drag code, so a new drag moves the strip from the next
		// frame on, with inix set here.
		if(Input.GetMouseButtonDown(0))
		{
			
			if(backbtn.GetScreenRect().Contains(Input.mousePosition))
			{
				Application.LoadLevel("menupage");
				
			}
			
			// Vertical position as a fraction of screen height. Dragging starts only between 20%
			// and 75%, the band the icons occupy.
			float temp=Input.mousePosition.y/Screen.height;
			
			if(temp>0.2f&&temp<0.75f)
			{
				mousedown=true;
				
				inix=Input.mousePosition.x;
				
			}
			
			// Presses outside TouchArea end the frame here, so they can still start a drag but
			// never count as an icon tap.
			if(!TouchArea.GetScreenRect().Contains(Input.mousePosition))
			{
				return;
			}
			
			// Each icon test runs in turn, so where screen rects overlap, the last matching icon
			// wins clickedon.
			if(icon1.GetScreenRect().Contains(Input.mousePosition))
			{
				
				clickedon="icon1";
				
				directclick=true;
			}
			
			if(icon2.GetScreenRect().Contains(Input.mousePosition))
			{
				
				clickedon="icon2";
				
				directclick=true;
			}
			
			if(icon3.GetScreenRect().Contains(Input.mousePosition))
			{
				
				clickedon="icon3";
				
				directclick=true;
			}
			
			if(icon4.GetScreenRect().Contains(Input.mousePosition))
			{
				
				clickedon="icon4";
				
				directclick=true;
			}
			
			if(icon5.GetScreenRect().Contains(Input.mousePosition))
			{
				
				clickedon="icon5";
				
				directclick=true;
			}
			
			if(icon6.GetScreenRect().Contains(Input.mousePosition))
			{
				
				clickedon="icon6";
				
				directclick=true;
			}
			
			if(icon7.GetScreenRect().Contains(Input.mousePosition))
			{
				
				clickedon="icon7";
				
				directclick=true;
			}
			
			
		}
		
		
		
		
	}
	
	/// <summary>
	/// Turns off icons whose world x, which includes the slider's offset, lies left of -0.2 or
	/// right of 1, and turns on the rest. A lock overlay is a child of its icon, so it follows the
	/// icon's state.
	/// </summary>
	void hideUnnecessary()
	{
		
		
		if(icon1.transform.position.x<-0.2f||icon1.transform.position.x>1)
		{
			
			icon1.gameObject.SetActive(false);
		}
		
		else
		{
			icon1.gameObject.SetActive(true);
		}
		
		if(icon2.transform.position.x<-0.2f||icon2.transform.position.x>1)
		{
			
			icon2.gameObject.SetActive(false);
		}
		
		else
		{
			icon2.gameObject.SetActive(true);
		}
		
		if(icon3.transform.position.x<-0.2f||icon3.transform.position.x>1)
		{
			
			icon3.gameObject.SetActive(false);
		}
		
		else
		{
			icon3.gameObject.SetActive(true);
		}
		
		if(icon4.transform.position.x<-0.2f||icon4.transform.position.x>1)
		{
			
			icon4.gameObject.SetActive(false);
		}
		
		else
		{
			icon4.gameObject.SetActive(true);
		}
		
		if(icon5.transform.position.x<-0.2f||icon5.transform.position.x>1)
		{
			
			icon5.gameObject.SetActive(false);
		}
		
		else
		{
			icon5.gameObject.SetActive(true);
		}
		
		if(icon6.transform.position.x<-0.2f||icon6.transform.position.x>1)
		{
			
			icon6.gameObject.SetActive(false);
		}
		
		else
		{
			icon6.gameObject.SetActive(true);
		}
		
		if(icon7.transform.position.x<-0.2f||icon7.transform.position.x>1)
		{
			
			icon7.gameObject.SetActive(false);
		}
		
		else
		{
			icon7.gameObject.SetActive(true);
		}
		
		
	}
	
	
}

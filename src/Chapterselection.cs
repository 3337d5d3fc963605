/*
 * Builds and runs a sideways-scrolling chapter-select screen of sixteen icons. Start turns the
 * saved progress value "archerylocks" into the static locks table and finds the scene's GUITexture
 * objects. It lays the icons out 0.18 viewport units apart under a new parent object and shows a
 * lock overlay on each locked icon from the second on. Update carries mousedown, inix, outspeed,
 * clickedon and directclick across frames: a press in the middle band drags the parent, and on
 * release the page glides to a stop. A press on an icon inside TouchArea that ends without a fast
 * move loads the "upgrade" scene for that level, and pressing the back button loads "menupage".
 */
using UnityEngine;

public class Chapterselection : MonoBehaviour {

	
	/// <summary>
	/// Index i stands for chapter i+1, and true means locked. Because the array is static, the
	/// values one Start writes survive scene reloads and can be read through the class. The
	/// initializer leaves only the first chapter open, and Start keeps whatever the array holds
	/// when the saved value is outside 1 to 16.
	/// </summary>
	public static bool[] locks =  {false,true ,true ,true , true,true,true,true,true,true,true,true,true,true,true,true};
	private GUITexture background;
	private GUITexture leftcurton;
	private GUITexture rightcurton;
	private GUITexture title;
	/// <summary>
	/// iconN is the button for chapter N, and lockN is its overlay, driven by locks[N-1]; icon1 has
	/// no overlay.
	/// </summary>
	private GUITexture icon1,icon2,icon3,icon4,icon5,icon6,icon7,icon8,icon9,icon10,icon11,icon12,icon13,icon14,icon15,icon16;
	private GUITexture lock2,lock3,lock4,lock5,lock6,lock7,lock8,lock9,lock10,lock11,lock12,lock13,lock14,lock15,lock16;
	private GUITexture backbtn;
	private GUITexture loadingpage;
	private GUITexture SelectChapter;
	private GUITexture TouchArea;
	/// <summary>
	/// Created in Start rather than found in the scene; Update moves only this object's x, and the
	/// icons follow as its children.
	/// </summary>
	private GameObject sliderpage;
	private bool mousedown;
	/// <summary>
	/// inix holds the pointer x from the previous frame of a drag, finx holds the current one, and
	/// diff is their difference in pixels.
	/// </summary>
	private float inix,finx,diff;
	private Vector3 sliderpos;
	/// <summary>
	/// Slider step per frame in viewport units: set from the drag while the button is held, then
	/// multiplied by 0.9 each frame after release so the page coasts to a stop.
	/// </summary>
	private float outspeed;
	/// <summary>
	/// Name of the icon hit by the last press, compared with "icon1" to "icon16" on release and set
	/// to "none" after every release.
	/// </summary>
	private string clickedon=string.Empty;
	/// <summary>
	/// True from a press on an icon until a single frame's drag moves more than 5 pixels or the
	/// button is released; a release opens a chapter only while it is true.
	/// </summary>
	private bool directclick;

	void  Start (){


		// GetInt returns 0 when the key was never saved, which matches none of the branches below,
		// so locks keeps its earlier contents.
		int level=PlayerPrefs.GetInt("archerylocks");

		
		// Each branch from 1 to 16 opens the first level entries and locks the rest; for example,
		// level 3 leaves locks[0..2] false and locks[3..15] true. Every branch writes all sixteen
		// entries, so a smaller saved value than before locks chapters again.
		if(level==1){
			locks[0]=false;
			locks[1]=true;
			locks[2]=true;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
			
		}
		if(level==2){
			locks[0]=false;
			locks[1]=false;
			locks[2]=true;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
			
		}
		if(level==3){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=true;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
			
		}
		if(level==4){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=true;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;

			
		}
		if(level==5){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=true;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		
		}
		if(level==6){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=true;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(level==7){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=true;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;

		}
		if(level==8){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=true;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(level==9){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=true;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;

		}
		if(level==10){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=true;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
		}
		if(level==11){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=true;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;

		}
		if(level==12){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=true;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;

		}
		if(level==13){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=true;
			locks[14]=true;
			locks[15]=true;
			
		}
		if(level==14){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=false;
			locks[14]=true;
			locks[15]=true;
			
		}
		if(level==15){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=false;
			locks[14]=false;
			locks[15]=true;
			
		}
		if(level==16){
			locks[0]=false;
			locks[1]=false;
			locks[2]=false;
			locks[3]=false;
			locks[4]=false;
			locks[5]=false;
			locks[6]=false;
			locks[7]=false;
			locks[8]=false;
			locks[9]=false;
			locks[10]=false;
			locks[11]=false;
			locks[12]=false;
			locks[13]=false;
			locks[14]=false;
			locks[15]=false;
			
		}
		// With multitouch off, Input.mousePosition follows a single finger, which the drag and the
		// hit tests below depend on.
		Input.multiTouchEnabled=false;
		// The loading page is stretched over the whole screen at z 10, in front of the other
		// textures placed here, and then hidden; this class never turns it back on.
		loadingpage=GameObject.Find("loading..").guiTexture;
		loadingpage.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		loadingpage.transform.position=new Vector3(0,0,10);
		
		loadingpage.gameObject.SetActive(false);
		
		// The background fills the screen at z -1, behind everything else placed here.
		background=GameObject.Find("background").guiTexture;
		background.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		background.transform.position=new Vector3(0,0,-1);
		
		
		title=GameObject.Find("title").guiTexture;
		
		TouchArea=GameObject.Find("TouchArea").guiTexture;
		// This replaces the object found on the line above, so the field ends up holding whatever
		// GUIUtils.FindAndFit returns.
		TouchArea=GUIUtils.FindAndFit("TouchArea");
		backbtn=GameObject.Find("backbtn").guiTexture;


		// iTween slides the back button to x 0.35 over half a second on an ease-out-expo curve,
		// starting after a 0.2 second delay.
		iTween.MoveTo(backbtn.gameObject,iTween.Hash("x",0.35f ,"time",0.5f ,"easeType","easeOutExpo" ,"delay",0.2f));



		sliderpage=new GameObject();
		sliderpage.transform.position=new Vector3(0,0,0.2f);
		sliderpage.name="slider";
		
		
		
		//buttons
		icon1=GameObject.Find("icon1").guiTexture;
		// Every icon is 16% of screen width wide and 20% of screen width tall, so its shape is the
		// same at any aspect ratio. Icons sit at x = 0.12 + 0.18 × (N − 1), which puts icon16 at
		// 2.82. Positions are set before parenting, and assigning transform.parent keeps the world
		// position.
		icon1.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon1.transform.position=new Vector3(0.12f,0.23f,0.1f);
		icon1.transform.parent=sliderpage.transform;
		
		icon2=GameObject.Find("icon2").guiTexture;
		icon2.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon2.transform.position=new Vector3(0.3f,0.23f,0.1f);
		icon2.transform.parent=sliderpage.transform;

		// Each lock is made a child of its icon so it scrolls and hides with that icon. It is
		// active only while its locks entry is true; lock2 reads locks[1].
		lock2=GameObject.Find("lock2").guiTexture;
		lock2.transform.position=new Vector3(0.1f,0,0.15f);
		lock2.transform.parent=icon2.transform;
		lock2.gameObject.SetActive(locks[1]);

		icon3=GameObject.Find("icon3").guiTexture;
		icon3.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon3.transform.position=new Vector3(0.48f,0.23f,0.1f);
		icon3.transform.parent=sliderpage.transform;
		

		lock3=GameObject.Find("lock3").guiTexture;
		lock3.transform.position=new Vector3(0.1f,0,0.15f);
		lock3.transform.parent=icon3.transform;
		lock3.gameObject.SetActive(locks[2]);

		icon4=GameObject.Find("icon4").guiTexture;
		icon4.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon4.transform.position=new Vector3(0.66f,0.23f,0.1f);
		icon4.transform.parent=sliderpage.transform;

		lock4=GameObject.Find("lock4").guiTexture;
		lock4.transform.position=new Vector3(0.1f,0,0.15f);
		lock4.transform.parent=icon4.transform;
		lock4.gameObject.SetActive(locks[3]);
		
		icon5=GameObject.Find("icon5").guiTexture;
		icon5.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon5.transform.position=new Vector3(0.84f,0.23f,0.1f);
		icon5.transform.parent=sliderpage.transform;

		lock5=GameObject.Find("lock5").guiTexture;
		lock5.transform.position=new Vector3(0.1f,0,0.15f);
		lock5.transform.parent=icon5.transform;
		lock5.gameObject.SetActive(locks[4]);

		icon6=GameObject.Find("icon6").guiTexture;
		icon6.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon6.transform.position=new Vector3(1.02f,0.23f,0.1f);
		icon6.transform.parent=sliderpage.transform;

		lock6=GameObject.Find("lock6").guiTexture;
		lock6.transform.position=new Vector3(0.1f,0,0.15f);
		lock6.transform.parent=icon6.transform;
		lock6.gameObject.SetActive(locks[5]);

		icon7=GameObject.Find("icon7").guiTexture;
		icon7.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon7.transform.position=new Vector3(1.2f,0.23f,0.1f);
		icon7.transform.parent=sliderpage.transform;
		
		lock7=GameObject.Find("lock7").guiTexture;
		lock7.transform.position=new Vector3(0.1f,0,0.15f);
		lock7.transform.parent=icon7.transform;
		lock7.gameObject.SetActive(locks[6]);

		icon8=GameObject.Find("icon8").guiTexture;
		icon8.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon8.transform.position=new Vector3(1.38f,0.23f,0.1f);
		icon8.transform.parent=sliderpage.transform;
		
		lock8=GameObject.Find("lock8").guiTexture;
		lock8.transform.position=new Vector3(0.1f,0,0.15f);
		lock8.transform.parent=icon8.transform;
		lock8.gameObject.SetActive(locks[7]);

		icon9=GameObject.Find("icon9").guiTexture;
		icon9.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon9.transform.position=new Vector3(1.56f,0.23f,0.1f);
		icon9.transform.parent=sliderpage.transform;
		
		lock9=GameObject.Find("lock9").guiTexture;
		lock9.transform.position=new Vector3(0.1f,0,0.15f);
		lock9.transform.parent=icon9.transform;
		lock9.gameObject.SetActive(locks[8]);

		icon10=GameObject.Find("icon10").guiTexture;
		icon10.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon10.transform.position=new Vector3(1.74f,0.23f,0.1f);
		icon10.transform.parent=sliderpage.transform;
		
		lock10=GameObject.Find("lock10").guiTexture;
		lock10.transform.position=new Vector3(0.1f,0,0.15f);
		lock10.transform.parent=icon10.transform;
		lock10.gameObject.SetActive(locks[9]);

		icon11=GameObject.Find("icon11").guiTexture;
		icon11.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon11.transform.position=new Vector3(1.92f,0.23f,0.1f);
		icon11.transform.parent=sliderpage.transform;
		
		lock11=GameObject.Find("lock11").guiTexture;
		lock11.transform.position=new Vector3(0.1f,0,0.15f);
		lock11.transform.parent=icon11.transform;
		lock11.gameObject.SetActive(locks[10]);

		icon12=GameObject.Find("icon12").guiTexture;
		icon12.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon12.transform.position=new Vector3(2.1f,0.23f,0.1f);
		icon12.transform.parent=sliderpage.transform;
		
		lock12=GameObject.Find("lock12").guiTexture;
		lock12.transform.position=new Vector3(0.1f,0,0.15f);
		lock12.transform.parent=icon12.transform;
		lock12.gameObject.SetActive(locks[11]);


		icon13=GameObject.Find("icon13").guiTexture;
		icon13.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon13.transform.position=new Vector3(2.28f,0.23f,0.1f);
		icon13.transform.parent=sliderpage.transform;
		
		lock13=GameObject.Find("lock13").guiTexture;
		lock13.transform.position=new Vector3(0.1f,0,0.15f);
		lock13.transform.parent=icon13.transform;
		lock13.gameObject.SetActive(locks[12]);

		icon14=GameObject.Find("icon14").guiTexture;
		icon14.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon14.transform.position=new Vector3(2.46f,0.23f,0.1f);
		icon14.transform.parent=sliderpage.transform;
		
		lock14=GameObject.Find("lock14").guiTexture;
		lock14.transform.position=new Vector3(0.1f,0,0.15f);
		lock14.transform.parent=icon14.transform;
		lock14.gameObject.SetActive(locks[13]);

		icon15=GameObject.Find("icon15").guiTexture;
		icon15.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon15.transform.position=new Vector3(2.64f,0.23f,0.1f);
		icon15.transform.parent=sliderpage.transform;
		
		lock15=GameObject.Find("lock15").guiTexture;
		lock15.transform.position=new Vector3(0.1f,0,0.15f);
		lock15.transform.parent=icon15.transform;
		lock15.gameObject.SetActive(locks[14]);


		icon16=GameObject.Find("icon16").guiTexture;
		icon16.pixelInset=new Rect(0,0,Screen.width*0.16f,Screen.width*0.2f);
		icon16.transform.position=new Vector3(2.82f,0.23f,0.1f);
		icon16.transform.parent=sliderpage.transform;
		
		lock16=GameObject.Find("lock16").guiTexture;
		lock16.transform.position=new Vector3(0.1f,0,0.15f);
		lock16.transform.parent=icon16.transform;
		lock16.gameObject.SetActive(locks[15]);
	}

	
	
	

	



	/// <summary>
	/// Each frame first moves the slider (drag or glide), then handles a release, then a press.
	/// Because the press is handled last, a drag that begins on this frame first moves the page on
	/// the next frame.
	/// </summary>
	void  Update (){
	
	
	
		
		// While the button is held, the page follows the change in pointer x since the last frame,
		// not the distance from where the press began.
		if(mousedown){
			finx=Input.mousePosition.x;
			diff=finx-inix;//direction
			inix=finx;

			// 1000 pixels of pointer movement shift the page one viewport width; a 20-pixel move
			// in one frame gives an outspeed of 0.02. The last value set here is the speed the
			// glide starts from after release.
			outspeed=diff*0.001f;
			sliderpos=sliderpage.transform.position;
			sliderpos.x+=outspeed;
			// Page x is held between -1.894 and -0.034. At -0.034, icon1 sits at 0.086; at -1.894,
			// icon16 sits at 0.926, so neither end of the row scrolls off the screen.
			if(sliderpos.x<-1.894f){
				sliderpos.x=-1.894f;
			}
			if(sliderpos.x >-0.034f){
				sliderpos.x=-0.034f;
			}
			sliderpage.transform.position=sliderpos;

			// A move of more than 5 pixels within one frame turns the press into a drag, so
			// release will not open the icon that was pressed; slower movement keeps the click.
			if(diff>5  || diff <-5){
				directclick=false;
			}

		}
		else{
			
		sliderpos=sliderpage.transform.position;
			
			// After release, the last drag step decays geometrically: a final step of 0.02 adds
			// 0.018, then 0.0162 and so on, about 0.18 viewport units in total. This branch also
			// runs every idle frame. On the first frame it clamps the starting x of 0 to -0.034,
			// which shifts every icon left by that amount.
			outspeed=outspeed*0.9f;

			sliderpos.x+=outspeed;
		
			
			// Same limits as the drag branch, so the glide stops at either end; outspeed is not
			// reset there and keeps decaying while the clamp holds the page still.
			if(sliderpos.x <-1.8941f){
				sliderpos.x=-1.894f;
			}
			if(sliderpos.x>-0.034f){
				sliderpos.x=-0.034f;
			}
		sliderpage.transform.position=sliderpos;
		
		}
		
		// Release ends the drag before the chapter check. Whether or not a scene loads, clickedon
		// and directclick are cleared afterwards, so the next press starts fresh.
		if(Input.GetMouseButtonUp(0)){
			mousedown=false;

			if(directclick){

				// icon1 opens without checking locks, so chapter one can always be chosen; every
				// other icon needs its locks entry to be false. A hit stores the level number in
				// both GameController.leveltoload and PlayerPrefs "CurrentLevel", then loads the
				// "upgrade" scene.
				if(clickedon=="icon1"){
					
					GameController.leveltoload=1;
					PlayerPrefs.SetInt("CurrentLevel", 1);
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon2" && !locks[1]){
					
					GameController.leveltoload=2;
					PlayerPrefs.SetInt("CurrentLevel", 2);
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon3" && !locks[2]){
					
					GameController.leveltoload=3;
					PlayerPrefs.SetInt("CurrentLevel", 3);
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon4" && !locks[3]){
					
					GameController.leveltoload=4;
					PlayerPrefs.SetInt("CurrentLevel", 4);
					Application.LoadLevel("upgrade");
				}
				
				if(clickedon=="icon5" && !locks[4]){
					
					GameController.leveltoload=5;
					PlayerPrefs.SetInt("CurrentLevel", 5);
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon6" && !locks[5]){
					PlayerPrefs.SetInt("CurrentLevel", 6);
					GameController.leveltoload=6;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon7" && !locks[6]){
					PlayerPrefs.SetInt("CurrentLevel", 7);
					GameController.leveltoload=7;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon8" && !locks[7]){
					PlayerPrefs.SetInt("CurrentLevel", 8);
					GameController.leveltoload=8;
					Application.LoadLevel("upgrade");
				}
				
				if(clickedon=="icon9" && !locks[8]){
					PlayerPrefs.SetInt("CurrentLevel", 9);
					GameController.leveltoload=9;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon10" && !locks[9]){
					PlayerPrefs.SetInt("CurrentLevel", 10);
					GameController.leveltoload=10;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon11" && !locks[10]){
					PlayerPrefs.SetInt("CurrentLevel", 11);
					GameController.leveltoload=11;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon12" && !locks[11]){
					PlayerPrefs.SetInt("CurrentLevel", 12);
					GameController.leveltoload=12;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon13" && !locks[12]){
					PlayerPrefs.SetInt("CurrentLevel", 13);
					GameController.leveltoload=13;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon14" && !locks[13]){
					PlayerPrefs.SetInt("CurrentLevel", 14);
					GameController.leveltoload=14;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon15" && !locks[14]){
					PlayerPrefs.SetInt("CurrentLevel", 15);
					GameController.leveltoload=15;
					Application.LoadLevel("upgrade");
				}
				if(clickedon=="icon16" && !locks[15]){
					PlayerPrefs.SetInt("CurrentLevel", 16);
					GameController.leveltoload=16;
					Application.LoadLevel("upgrade");
				}
			
			}
			directclick=false;
			clickedon="none";
		
		}
		
		if(Input.GetMouseButtonDown(0)){
			// The back button is tested first, but the drag and icon checks below still run on
			// this same frame.
			if( backbtn.GetScreenRect().Contains ((Input.mousePosition))){
				
				Application.LoadLevel("menupage");
				
			}
			// The press height is taken as a fraction of screen height from the bottom, so a drag
			// starts only between 20% and 75%. A press outside that band starts no drag, so
			// nothing clears directclick before release, and an icon hit there still opens on
			// release.
			float y=Input.mousePosition.y/Screen.height;
			if(y>0.2f && y< 0.75f){

				mousedown=true;
				inix=Input.mousePosition.x;
				
				
				
			}

			// Icon hits count only inside TouchArea's screen rectangle. Icons are tested in order
			// and each hit overwrites clickedon, so where rectangles overlap, the higher-numbered
			// icon wins. Locked icons are still hit-tested; the lock is checked only on release.
			if(TouchArea.GetScreenRect().Contains(Input.mousePosition)){
			//icons 
			if( icon1.GetScreenRect().Contains ((Input.mousePosition))){
				clickedon="icon1";
				directclick=true;
				
				
			}
			
			if( icon2.GetScreenRect().Contains ((Input.mousePosition))){
				clickedon="icon2";
				directclick=true;
				
				
			}
			
			if( icon3.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon3";
				directclick=true;
				
				
			}
			
			if( icon4.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon4";
				directclick=true;
				
			}
			
			if( icon5.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon5";
				directclick=true;
				
			}
			if( icon6.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon6";
				directclick=true;
				
			}
			if( icon7.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon7";
				directclick=true;
				
			}
			
			if( icon8.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon8";
				directclick=true;
				
			}
			
			if( icon9.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon9";
				directclick=true;
				
			}
			if( icon10.GetScreenRect().Contains ((Input.mousePosition))){

				clickedon="icon10";
				directclick=true;

			}
			if( icon11.GetScreenRect().Contains ((Input.mousePosition))){

				clickedon="icon11";
				directclick=true;

			}
			
			if( icon12.GetScreenRect().Contains ((Input.mousePosition))){

				clickedon="icon12";
				directclick=true;

			}

			if( icon13.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon13";
				directclick=true;
			}

			if( icon14.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon14";
				directclick=true;
			}

			if( icon15.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon15";
				directclick=true;
			}

			if( icon16.GetScreenRect().Contains ((Input.mousePosition))){
				
				clickedon="icon16";
				directclick=true;
			}

		}
		
		
		}
	}



	/// <summary>
	/// Turns off icons whose viewport x lies outside a range and turns back on those inside it.
	/// Turning off an icon also hides its lock child without changing the lock's own active flag,
	/// so the lock reappears as it was when the icon returns. Icons 1 to 8 use the range -0.2 to 1,
	/// icons 9 to 12 use 0 to 1, and icons 13 to 16 are not touched.
	/// </summary>
	void hideUnnecessary(){
		if(icon1.transform.position.x < -0.2f || icon1.transform.position.x >1){
			icon1.gameObject.SetActive(false);
		}
		else{
			icon1.gameObject.SetActive(true);
		}

		if(icon2.transform.position.x <-0.2f  || icon2.transform.position.x >1){
			icon2.gameObject.SetActive(false);
		}
		else{
			icon2.gameObject.SetActive(true);
		}

		if(icon3.transform.position.x <-0.2f  || icon3.transform.position.x >1){
			icon3.gameObject.SetActive(false);
		}
		else{
			icon3.gameObject.SetActive(true);
		}

		if(icon4.transform.position.x <-0.2f  || icon4.transform.position.x >1){
			icon4.gameObject.SetActive(false);
		}
		else{
			icon4.gameObject.SetActive(true);
		}
		
		if(icon5.transform.position.x <-0.2f  || icon5.transform.position.x >1){
			icon5.gameObject.SetActive(false);
		}
		else{
			icon5.gameObject.SetActive(true);
		}

		if(icon6.transform.position.x <-0.2f || icon6.transform.position.x >1){
			icon6.gameObject.SetActive(false);
		}
		else{
			icon6.gameObject.SetActive(true);
		}

		if(icon7.transform.position.x <-0.2f || icon7.transform.position.x >1){
			icon7.gameObject.SetActive(false);
		}
		else{
			icon7.gameObject.SetActive(true);
		}
		
		if(icon8.transform.position.x <-0.2f || icon8.transform.position.x >1){
			icon8.gameObject.SetActive(false);
		}
		else{
			icon8.gameObject.SetActive(true);
		}

		
		// An icon's x is its start x plus the page x. With the page at -1.0, icon9 is at 1.56 −
		// 1.0 = 0.56 and stays on, while icon12 at 2.1 − 1.0 = 1.1 is hidden.
		if(icon9.transform.position.x <0 || icon9.transform.position.x >1){
			icon9.gameObject.SetActive(false);
		}
		else{
			icon9.gameObject.SetActive(true);
		}

		if(icon10.transform.position.x <0 || icon10.transform.position.x >1){
			icon10.gameObject.SetActive(false);
		}
		else{
			icon10.gameObject.SetActive(true);
		}
		
		if(icon11.transform.position.x <0 || icon11.transform.position.x >1){
			icon11.gameObject.SetActive(false);
		}
		else{
			icon11.gameObject.SetActive(true);
		}
		if(icon12.transform.position.x <0  || icon12.transform.position.x >1){
			icon12.gameObject.SetActive(false);
		}
		else{
			icon12.gameObject.SetActive(true);
		}


		
	}
}

/*
 * Runs the bow shop screen. Start copies purchase flags and the saved score and money from
 * PlayerPrefs into static fields and GameController, sizes and places the GUITexture widgets from
 * the screen size, then shows the bow in BowSwitcher.currentBow. Update hit-tests each left click
 * against the six thumbnails and the buttons. A thumbnail click calls showBowInfo, which shows
 * that bow's preview and info panel, hides the other five, and picks the buy, equip or equipped
 * widget through showbutton. A click on buybtn runs selectBowOnCondition, which works on the bow
 * stored in bow_to_select by the last showBowInfo call: it equips an owned bow, or buys one the
 * player can afford and saves the result.
 */
using UnityEngine;

public class bowupgradeScript : MonoBehaviour {

	/// <summary>
	/// Prices for bows 2 to 6. Each is compared with GameController.moneyavailable both when the
	/// bow is shown and again when buybtn is clicked. Bow 1 has no price field and is shown with a
	/// cost of "0".
	/// </summary>
	private int bow2cost = 3000;
	private int bow3cost = 5000;
	private int bow4cost = 10000;
	private int bow5cost = 15000;
	private int bow6cost = 20000;

	/// <summary>
	/// Assigned outside this script; Start stretches it to cover the whole screen.
	/// </summary>
	public GUITexture background;
	
	/// <summary>
	/// Thumbnails and click targets. Start places them in a three-by-two grid: x at 0.05, 0.25 and
	/// 0.45, with y 0.52 for the top row and 0.3 for the bottom.
	/// </summary>
	private GUITexture bow1;
	private GUITexture bow2;
	private GUITexture bow3;
	private GUITexture bow4;
	private GUITexture bow5;
	private GUITexture bow6;
	/// <summary>
	/// Large previews paired by number with bow1 to bow6. They start hidden, and showBowInfo keeps
	/// at most one of them active.
	/// </summary>
	private GUITexture bw1;
	private GUITexture bw2;
	private GUITexture bw3;
	private GUITexture bw4;
	private GUITexture bw5;
	private GUITexture bw6;
	/// <summary>
	/// Description panels with the same numbering. showBowInfo toggles each one together with the
	/// matching preview.
	/// </summary>
	private GUITexture info1;
	private GUITexture info2;
	private GUITexture info3;
	private GUITexture info4;
	private GUITexture info5;
	private GUITexture info6;
	private GUITexture availabletxt;
	private GUITexture costtxt;
	private GUITexture buybtn;
	private GUITexture equip;
	private GUITexture equiped;
	private GUITexture nextbtn;
	private GUITexture moregames_btn;
	private GUIText bowcost;
	private GUIText money;
	private GUITexture loadingpage;
	/// <summary>
	/// Bow index from 1 to 6 that was last shown by showBowInfo; selectBowOnCondition acts on this
	/// value. It stays 0 until Start calls showBowInfo.
	/// </summary>
	private int bow_to_select;
	private GUIText statustext;
	private GUITexture DummyBowUpgrade;
	/// <summary>
	/// Overlay that is turned on while an unowned bow is shown, and again on every buy click.
	/// </summary>
	private GUITexture TransparentBG;
	private GUITexture homebtn;

	/// <summary>
	/// Ownership flags, static so their state is shared. Start reloads them from the keys "bow2buy"
	/// to "bow6buy", and a purchase sets them. Bow 1 has no flag and is treated as always owned.
	/// </summary>
	public static bool bow2purchased = false;
	public static bool bow3purchased = false;
	public static bool bow4purchased = false;
	public static bool bow5purchased = false;
	public static bool bow6purchased = false;
	
	/// <summary>
	/// Only a stored value of exactly 1 counts as bought. PlayerPrefs.GetInt returns 0 for a
	/// missing key, so a first run starts with every flag false. Widget setup must finish before
	/// the closing showBowInfo call, because that call writes to bowcost, statustext and the action
	/// widgets.
	/// </summary>
	void Start () {
	
		///////////////CHECKING FOR PURCHASING OF ITEMS
		
		if(PlayerPrefs.GetInt("bow2buy")==1){
			bow2purchased = true;
		}else{
			bow2purchased = false;
		}
		
		if(PlayerPrefs.GetInt("bow3buy")==1){
			bow3purchased = true;
		}else{
			bow3purchased = false;		
		}
		
		if(PlayerPrefs.GetInt("bow4buy")==1){
			bow4purchased = true;
		}else{
			bow4purchased = false;	
		}
		
		if(PlayerPrefs.GetInt("bow5buy")==1){
			bow5purchased = true;
		}else{
			bow5purchased = false;		
		}
		
		if(PlayerPrefs.GetInt("bow6buy")==1){
			bow6purchased = true;
		}else{
			bow6purchased = false;		
		}
		
		////////////////COLLECTING THE OVERALL SCORE AND MONEY AVAILABLE
		
		if(PlayerPrefs.GetInt("archeryscore")>0){
			// A missing or non-positive stored score becomes 0. The money block below follows the
			// same rule, so a negative saved balance is never loaded.
			GameController.totalscore = PlayerPrefs.GetInt("archeryscore");
		}else{
			GameController.totalscore = 0;		
		}
		
		if(PlayerPrefs.GetInt("archerymoney")>0){
			GameController.moneyavailable = PlayerPrefs.GetInt("archerymoney");
		}else{
			GameController.moneyavailable = 0;
		}
		
		/////////////////ASSIGNING GAME OBJECTS
		
		background.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		// Thumbnail insets scale with the screen height. For a 1080-pixel-tall screen, 0.21 and
		// 0.17 of the height give a 226.8 by 183.6 pixel inset, keeping the aspect the same on any
		// width.
		background.transform.position = new Vector3(0f, 0f, 0f);

		bow1 = GameObject.Find("boww1").guiTexture;
		bow1.pixelInset = new Rect(0, 0, Screen.height*0.21f, Screen.height*0.17f );
		bow1.transform.position = new Vector3(0.05f, 0.52f, 1);
		
		bow2 = GameObject.Find("boww2").guiTexture;
		bow2.pixelInset = new Rect(0, 0, Screen.height*0.21f, Screen.height*0.17f );
		bow2.transform.position = new Vector3(0.25f, 0.52f, 1);

		bow3 = GameObject.Find("boww3").guiTexture;
		bow3.pixelInset = new Rect(0, 0, Screen.height*0.21f, Screen.height*0.17f );
		bow3.transform.position = new Vector3(0.45f, 0.52f, 1);
		
		bow4 = GameObject.Find("boww4").guiTexture;
		bow4.pixelInset = new Rect(0, 0, Screen.height*0.21f, Screen.height*0.17f );
		bow4.transform.position = new Vector3(0.05f, 0.3f, 1);
		
		bow5 = GameObject.Find("boww5").guiTexture;
		bow5.pixelInset = new Rect(0, 0, Screen.height*0.21f, Screen.height*0.17f );
		bow5.transform.position = new Vector3(0.25f, 0.3f, 1);

		bow6 = GameObject.Find("boww6").guiTexture;
		bow6.pixelInset = new Rect(0, 0, Screen.height*0.21f, Screen.height*0.17f );
		bow6.transform.position = new Vector3(0.45f, 0.3f, 1);

/////////////////////////////////////////////////////////////////////////////
		
		availabletxt = GameObject.Find("available_txt").guiTexture;
		availabletxt.transform.position = new Vector3(0.75f,0.8f,2);
		
		bw1 = GameObject.Find("bow01").guiTexture;
		// Preview insets scale with the screen width instead. For example, 1920 wide gives 288 by
		// 336 pixels. Each preview is hidden right after setup until showBowInfo turns one on.
		bw1.pixelInset = new Rect(0, 0, Screen.width*0.15f, Screen.width*0.175f );
		bw1.transform.position = new Vector3(0.7f, 0.38f, 2);
		bw1.transform.localScale = new Vector3 (-0.3f, -0.3f, 0f);
		bw1.gameObject.SetActive(false);

		bw2 = GameObject.Find("bow02").guiTexture;
		bw2.pixelInset = new Rect(0, 0, Screen.width*0.15f, Screen.width*0.175f );
		bw2.transform.position = new Vector3(0.7f, 0.37f, 2);
		bw2.transform.localScale = new Vector3 (-0.3f, -0.3f, 1f);
		bw2.gameObject.SetActive(false);
		
		bw3 = GameObject.Find("bow03").guiTexture;
		bw3.pixelInset = new Rect(0, 0, Screen.width*0.15f, Screen.width*0.175f);
		bw3.transform.position = new Vector3(0.7f, 0.38f, 2);
		bw3.transform.localScale = new Vector3 (-0.3f, -0.3f, 1f);
		bw3.gameObject.SetActive(false);
		
		bw4 = GameObject.Find("bow04").guiTexture;
		bw4.pixelInset = new Rect(0, 0, Screen.width*0.15f, Screen.width*0.175f  );
		bw4.transform.position = new Vector3(0.7f, 0.38f, 2);
		bw4.transform.localScale = new Vector3 (-0.3f, -0.3f, 1f);
		bw4.gameObject.SetActive(false);
		
		bw5 = GameObject.Find("bow05").guiTexture;
		bw5.pixelInset = new Rect(0, 0, Screen.width*0.15f, Screen.width* 0.175f);
		bw5.transform.position = new Vector3(0.7f, 0.37f, 2);
		bw5.transform.localScale = new Vector3 (-0.3f, -0.3f, 1f);
		bw5.gameObject.SetActive(false);
		
		bw6 = GameObject.Find("bow06").guiTexture;
		bw6.pixelInset = new Rect(0, 0, Screen.width*0.15f, Screen.width*0.175f );
		bw6.transform.localScale = new Vector3 (-0.3f, -0.3f, 1f);
		bw6.transform.position = new Vector3(0.7f, 0.38f, 2);
		bw6.gameObject.SetActive(false);

//////////////////////////////////////////////////////////////////////////////


		info1 = GameObject.Find("bowinfo1").guiTexture;
		// All six info panels share one size and position, so showing exactly one at a time keeps
		// them from overlapping.
		info1.pixelInset = new Rect(0, 0, Screen.width*0.17f, Screen.width*0.10f );
		info1.transform.position = new Vector3(0.61f, 0.15f, 3);
		info1.gameObject.SetActive(false);
		
		info2 = GameObject.Find("bowinfo2").guiTexture;
		info2.pixelInset = new Rect(0, 0, Screen.width*0.17f, Screen.width*0.10f );
		info2.transform.position = new Vector3(0.61f, 0.15f, 3);
		info2.gameObject.SetActive(false);

		info3 = GameObject.Find("bowinfo3").guiTexture;
		info3.pixelInset = new Rect(0, 0, Screen.width*0.17f, Screen.width*0.10f );
		info3.transform.position = new Vector3(0.61f, 0.15f, 3);
		info3.gameObject.SetActive(false);
		
		info4 = GameObject.Find("bowinfo4").guiTexture;
		info4.pixelInset = new Rect(0, 0, Screen.width*0.17f, Screen.width*0.10f );
		info4.transform.position = new Vector3(0.61f, 0.15f, 3);
		info4.gameObject.SetActive(false);

		info5 = GameObject.Find("bowinfo5").guiTexture;
		info5.pixelInset = new Rect(0, 0, Screen.width*0.17f, Screen.width*0.10f );
		info5.transform.position = new Vector3(0.61f, 0.15f, 3);
		info5.gameObject.SetActive(false);
		
		info6 = GameObject.Find("bowinfo6").guiTexture;
		info6.pixelInset = new Rect(0, 0, Screen.width*0.17f, Screen.width*0.10f );
		info6.transform.position = new Vector3(0.61f, 0.15f, 3);
		info6.gameObject.SetActive(false);
		
		costtxt = GameObject.Find("cost").guiTexture;
		costtxt.transform.position = new Vector3(0.1f, 0.8f, 2);
		
		bowcost =  GameObject.Find("bowcost").guiText;
		// Font size follows the screen height. For 1080 pixels, RoundToInt(32.4) gives 32.
		bowcost.fontSize = Mathf.RoundToInt(Screen.height * 0.03f);
		bowcost.transform.position = new Vector3(0.8f, 0.85f, 3);
		
		money =  GameObject.Find("money").guiText;
		// At 4 percent of the height, a 1080-pixel screen gets RoundToInt(43.2), which is 43.
		money.fontSize = Mathf.RoundToInt(Screen.height * 0.04f);
		money.transform.position = new Vector3(0.11f, 0.85f, 3);
		// The balance text is set once here and rewritten only after a successful purchase.
		money.text = GameController.moneyavailable.ToString();

		buybtn = GameObject.Find("buybtn").guiTexture;
		buybtn.transform.position = new Vector3(0.70f, 0.24f, 0.3f);
		// The buy, equip and equipped widgets start hidden; showbutton later turns exactly one of
		// them on.
		buybtn.gameObject.SetActive(false);
		
		equip= GameObject.Find("equip").guiTexture;
		equip.pixelInset = new Rect(0, 0, Screen.width*0.12f, Screen.width*0.04f );
		equip.transform.position = new Vector3(0.80f, 0.34f, 0.3f);
		equip.gameObject.SetActive(false);
		
		equiped = GameObject.Find("equiped").guiTexture;
		equiped.transform.position = new Vector3(0.70f, 0.24f, 0.3f);
		equiped.gameObject.SetActive(false);

		moregames_btn = GameObject.Find("moregames_btn").guiTexture;
		// The three bottom buttons slide to y 0.04 with staggered delays: home at 0.7 s, more
		// games at 0.8 s, next at 0.9 s.
		iTween.MoveTo(moregames_btn.gameObject, iTween.Hash("y", (0.04f), "time", 0.5f, "easeType", "easeOutExpo", "delay", (0.8f)));

		nextbtn = GameObject.Find("nextbtn").guiTexture;
		iTween.MoveTo(nextbtn.gameObject, iTween.Hash("y", (0.04f), "time", 0.5f, "easeType", "easeOutExpo", "delay", (0.9f)));

		homebtn = GameObject.Find("homebtn").guiTexture;
		iTween.MoveTo(homebtn.gameObject, iTween.Hash("y", (0.04f), "time", 0.5f, "easeType", "easeOutExpo", "delay", (0.7f)));
		
		statustext = GameObject.Find("statustext").guiText;
		statustext.fontSize = Mathf.RoundToInt(Screen.height * 0.027f);
		statustext.transform.position = new Vector3(0.698f, 0.54f, 4);

		TransparentBG = GameObject.Find("TransparentBG").guiTexture;
		// The overlay inset is 0.2 percent of the screen width on each side, for example 3.84
		// pixels at 1920 wide.
		TransparentBG.pixelInset = new Rect(0, 0, Screen.width*0.002f, Screen.width*0.002f);
		
		loadingpage = GameObject.Find("loading..").guiTexture;
		loadingpage.pixelInset = new Rect(0, 0, Screen.width, Screen.height );
		loadingpage.transform.position = new Vector3(0f, 0f, 10);
		// Full-screen loading image placed at z 10. It stays hidden until the next button starts a
		// level load.
		loadingpage.gameObject.SetActive (false);

		// Showing the bow that is already equipped sets bow_to_select and the action widget before
		// the first click.
		showBowInfo (BowSwitcher.currentBow);

	}
	
	/// <summary>
	/// Each branch first records cbow in bow_to_select and writes the price text. It then activates
	/// that bow's preview and info panel and deactivates the other ten widgets. The preview is set
	/// to scale -0.21 and tweened to 0 over 0.5 s after a 0.1 s delay. Any cbow outside 1 to 6
	/// changes nothing, and bow_to_select keeps its old value.
	/// </summary>
	public void showBowInfo (int cbow){
		
		////////SELECTED BOW == 1
		if (cbow == 1) {
			// Bow 1 skips the ownership and money checks and always hides the overlay and clears
			// the status text.
			bow_to_select = 1;
			bowcost.text = "0";

			bw1.gameObject.SetActive (true);
			bw1.transform.localScale = new Vector3 (-0.21f, -0.21f, 0f);
			iTween.ScaleTo(bw1.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));

			info1.gameObject.SetActive(true);

			bw2.gameObject.SetActive(false);
			info2.gameObject.SetActive(false);
			bw3.gameObject.SetActive(false);
			info3.gameObject.SetActive(false);
			bw4.gameObject.SetActive(false);
			info4.gameObject.SetActive(false);
			bw5.gameObject.SetActive(false);
			info5.gameObject.SetActive(false);
			bw6.gameObject.SetActive(false);
			info6.gameObject.SetActive(false);

			statustext.text = string.Empty;
			TransparentBG.gameObject.SetActive(false);

			// The choice between equipped and equip comes from BowSwitcher.currentBow, the bow
			// actually in use, not from the bow being viewed.
			if(BowSwitcher.currentBow == 1){
				showbutton ("equiped");
			}else{
				showbutton ("equip");
			}
		
		}

		////////SELECTED BOW == 2
		if (cbow == 2) {
			bow_to_select = 2;
			bowcost.text = bow2cost.ToString ();
			
			bw1.gameObject.SetActive (false);
			info1.gameObject.SetActive (false);
			
			
			bw2.transform.localScale = new Vector3 (-0.21f, -0.21f, 0f);
			bw2.gameObject.SetActive (true);
			info2.gameObject.SetActive (true);
			iTween.ScaleTo(bw2.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));

			bw3.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);
			bw4.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);
			bw5.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);
			bw6.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);
					
			// For an owned bow, the overlay and status are cleared. For an unowned bow, the buy
			// widget is shown whether or not it is affordable; only the status text differs, and
			// money is checked again on the click. For example, with 4000 money this bow at 3000
			// reads AVAILABLE, while bow 3 at 5000 reads NOT ENOUGH MONEY.
			if(bow2purchased==true){
				TransparentBG.gameObject.SetActive(false);
				statustext.text = string.Empty;
				if(BowSwitcher.currentBow == 2){
					showbutton ("equiped");
				}else{
					showbutton ("equip");
				}
			}else{
				TransparentBG.gameObject.SetActive(true);
				if(GameController.moneyavailable >= bow2cost){
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				}else{
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}		
		}
		
		////////SELECTED BOW == 3
		if (cbow == 3) {
			bow_to_select = 3;
			bowcost.text = bow3cost.ToString ();

			bw1.gameObject.SetActive (false);
			info1.gameObject.SetActive (false);
			bw2.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			
			bw3.gameObject.SetActive (true);
			info3.gameObject.SetActive (true);
			bw3.transform.localScale = new Vector3 (-0.21f, -0.21f, 0f);
			iTween.ScaleTo(bw3.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));
			
			bw4.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);
			bw5.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);
			bw6.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);

			// Same ownership and affordability logic as bow 2, using bow3purchased and bow3cost.
			if(bow3purchased==true){
				TransparentBG.gameObject.SetActive(false);
				statustext.text = string.Empty;
				if(BowSwitcher.currentBow == 3){
					showbutton ("equiped");
				}else{
					showbutton ("equip");
				}
			}else{
				TransparentBG.gameObject.SetActive(true);
				if(GameController.moneyavailable >= bow3cost){
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				}else{
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}		
		}

		////////SELECTED BOW == 4
		if (cbow == 4) {
			bow_to_select = 4;
			bowcost.text = bow4cost.ToString ();

			bw1.gameObject.SetActive (false);
			info1.gameObject.SetActive (false);
			
			bw2.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			
			bw3.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);
			
			bw4.gameObject.SetActive (true);
			info4.gameObject.SetActive (true);
			bw4.transform.localScale = new Vector3 (-0.21f, -0.21f, 0f);
			iTween.ScaleTo(bw4.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));
			
			bw5.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);
			bw6.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);

			// Same logic again with bow4purchased and the price of 10000.
			if(bow4purchased==true){
				TransparentBG.gameObject.SetActive(false);
				statustext.text = string.Empty;
				if(BowSwitcher.currentBow == 4){
					showbutton ("equiped");
				}else{
					showbutton ("equip");
				}
			}else{
				TransparentBG.gameObject.SetActive(true);
				if(GameController.moneyavailable >= bow4cost){
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				}else{
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}		
		}
		
		////////SELECTED BOW == 5

		if (cbow == 5) {
			bow_to_select = 5;
			bowcost.text = bow5cost.ToString ();

			bw1.gameObject.SetActive (false);
			info1.gameObject.SetActive (false);
			
			bw2.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			
			bw3.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);

			bw4.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);

			bw5.gameObject.SetActive (true);
			info5.gameObject.SetActive (true);
			bw5.transform.localScale = new Vector3 (-0.21f, -0.21f, 0f);
			iTween.ScaleTo(bw5.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));

			bw6.gameObject.SetActive (false);
			info6.gameObject.SetActive (false);

			// Same logic with bow5purchased and the price of 15000.
			if(bow5purchased==true){
				TransparentBG.gameObject.SetActive(false);
				statustext.text = string.Empty;
				if(BowSwitcher.currentBow == 5){
					showbutton ("equiped");
				}else{
					showbutton ("equip");
				}
			}else{
				TransparentBG.gameObject.SetActive(true);
				if(GameController.moneyavailable >= bow5cost){
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				}else{
					statustext.text = "NOT  ENOUGH MONEY";
					showbutton ("buy");
				}
			}	
		}


		////////SELECTED BOW == 6
		if (cbow == 6) {
			bow_to_select = 6;
			bowcost.text = bow6cost.ToString ();

			bw1.gameObject.SetActive (false);
			info1.gameObject.SetActive (false);
			
			bw2.gameObject.SetActive (false);
			info2.gameObject.SetActive (false);
			
			bw3.gameObject.SetActive (false);
			info3.gameObject.SetActive (false);
			
			bw4.gameObject.SetActive (false);
			info4.gameObject.SetActive (false);
			
			bw5.gameObject.SetActive (false);
			info5.gameObject.SetActive (false);

			bw6.gameObject.SetActive (true);
			info6.gameObject.SetActive (true);
			bw6.transform.localScale = new Vector3 (-0.21f, -0.21f, 0f);
			iTween.ScaleTo(bw6.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));

			// Same logic with bow6purchased and the price of 20000.
			if(bow6purchased==true){
				TransparentBG.gameObject.SetActive(false);
				statustext.text = string.Empty;
				if(BowSwitcher.currentBow == 6){
					showbutton ("equiped");
				}else{
					showbutton ("equip");
				}
			}else{
				TransparentBG.gameObject.SetActive(true);
				if(GameController.moneyavailable >= bow6cost){
					statustext.text = "AVAILABLE";
					showbutton ("buy");
				}else{
					statustext.text = "NOT  ENOUGH  MONEY";
					showbutton ("buy");
				}
			}	
		}
	}
	
	/// <summary>
	/// Clicks are read only on the frame the left button goes down. Input.mousePosition and
	/// GetScreenRect are both in screen pixels, so they can be compared directly.
	/// </summary>
	void Update () {
		
		if(Input.GetMouseButtonDown(0)) {
		
			
			// The thumbnails are checked in an else-if chain, so at most one bow is shown per
			// click. The buttons below are tested independently of this chain and of each other.
			if (bow1.GetScreenRect().Contains( Input.mousePosition ) ) {
				showBowInfo(1);
			}else if (bow2.GetScreenRect().Contains( Input.mousePosition ) ) {
				showBowInfo(2);
			}else if (bow3.GetScreenRect().Contains( Input.mousePosition ) ) {
				showBowInfo(3);
			}else if (bow4.GetScreenRect().Contains( Input.mousePosition ) ) {
				showBowInfo(4);
			}else if (bow5.GetScreenRect().Contains( Input.mousePosition ) ) {
				showBowInfo(5);
			}else if (bow6.GetScreenRect().Contains( Input.mousePosition ) ) {
				showBowInfo(6);
			}
			
			
			// The scene name is built from GameController.leveltoload; for example, a value of 3
			// loads "level3". The loading image is shown first so it covers the screen while the
			// scene loads.
			if (nextbtn.GetScreenRect().Contains( Input.mousePosition ) ) {
				loadingpage.gameObject.SetActive(true);
				Application.LoadLevelAsync("level"+GameController.leveltoload);
			}

			if (homebtn.GetScreenRect().Contains( Input.mousePosition ) ) {
				// The menu scene is loaded without turning on the loading image.
				Application.LoadLevelAsync("menupage");
			}
			
			// Among the three widgets that showbutton controls, buybtn is the one hit-tested. Its
			// click hands off to selectBowOnCondition.
			if (buybtn.GetScreenRect().Contains( Input.mousePosition ) ) {
				selectBowOnCondition();
			}
			
			if (moregames_btn.GetScreenRect().Contains( Input.mousePosition ) ) {
				Debug.Log("more games");
				// Calls ShowMoreGames on GameConfigs.mee.
				GameConfigs.mee.ShowMoreGames();
			}
		}
	}
	
	/// <summary>
	/// Each recognised name activates one of the three widgets and deactivates the other two. The
	/// active widget gets a pop-in: its scale is set to -0.02, then tweened to 0 over 0.5 s after a
	/// 0.1 s delay. Any other string changes nothing.
	/// </summary>
	private void showbutton(string btn){
		if(btn=="buy"){
			buybtn.transform.localScale = new Vector3(-0.02f, -0.02f, 0f);
			iTween.ScaleTo(buybtn.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));
			buybtn.gameObject.SetActive(true);
			equip.gameObject.SetActive(false);
			equiped.gameObject.SetActive(false);
		}
		if(btn=="equip"){
			equip.transform.localScale = new Vector3(-0.02f, -0.02f, 0f);
			iTween.ScaleTo(equip.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));
			buybtn.gameObject.SetActive(false);
			equip.gameObject.SetActive(true);
			equiped.gameObject.SetActive(false);
		}
		if(btn=="equiped"){
			equiped.transform.localScale = new Vector3(-0.02f, -0.02f, 0f);
			iTween.ScaleTo(equiped.gameObject, iTween.Hash("x", (0),"y", (0), "time", 0.5f, "delay", (0.1f)));
			buybtn.gameObject.SetActive(false);
			equip.gameObject.SetActive(false);
			equiped.gameObject.SetActive(true);
		}
	}
	
	//////////SELECT THE BOW

	private void selectBowOnCondition(){
		// The overlay is turned on for every outcome, including a failed purchase. In each branch,
		// an owned bow is simply equipped. An unowned bow is bought only if the money covers its
		// price; otherwise nothing else changes.
		TransparentBG.gameObject.SetActive(true);
		
		if(bow_to_select==1){
			TransparentBG.gameObject.SetActive(true);
			// Bow 1 needs no ownership check; clicking only equips it.
			statustext.text = "SELECTED";
			showbutton ("equiped");
			BowSwitcher.currentBow = 1;
		}
		
		if(bow_to_select == 2){
			TransparentBG.gameObject.SetActive(true);
			if(bow2purchased){
				statustext.text = "SELECTED";
				showbutton ("equiped");
				BowSwitcher.currentBow = 2;
			}else{
				// A purchase deducts the price, equips the bow, marks it owned, stores its flag
				// and refreshes the balance text. For example, 12000 money and an unowned bow 4 at
				// 10000 leave a balance of 2000 and write 1 to "bow4buy".
				if(GameController.moneyavailable>= bow2cost){
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					// Subtracting only after the >= check keeps the balance from going negative
					// here.
					GameController.moneyavailable -= bow2cost;
					BowSwitcher.currentBow = 2;
					bow2purchased = true;
					// The flag is written under the same key that Start reads, so the purchase
					// carries over to the next time the scene opens.
					PlayerPrefs.SetInt("bow2buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		
		if(bow_to_select == 3){
			if(bow3purchased){
				statustext.text = "SELECTED";
				showbutton ("equiped");
				BowSwitcher.currentBow = 3;
			}else{
				if(GameController.moneyavailable>= bow3cost){
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow3cost;
					BowSwitcher.currentBow = 3;
					bow3purchased = true;
					PlayerPrefs.SetInt("bow3buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}

		if(bow_to_select == 4){
			// Same flow as bow 2, using bow4purchased, bow4cost and "bow4buy".
			if(bow4purchased){
				statustext.text = "SELECTED";
				showbutton ("equiped");
				BowSwitcher.currentBow = 4;
			}else{
				if(GameController.moneyavailable>= bow4cost){
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow4cost;
					BowSwitcher.currentBow = 4;
					bow4purchased = true;
					PlayerPrefs.SetInt("bow4buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		
		if(bow_to_select == 5){
			if(bow5purchased){
				statustext.text = "SELECTED";
				showbutton ("equiped");
				BowSwitcher.currentBow = 5;
			}else{
				if(GameController.moneyavailable>= bow5cost){
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow5cost;
					BowSwitcher.currentBow = 5;
					bow5purchased = true;
					PlayerPrefs.SetInt("bow5buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		
		if(bow_to_select == 6){
			// Same flow, using bow6purchased, bow6cost and "bow6buy".
			if(bow6purchased){
				statustext.text = "SELECTED";
				showbutton ("equiped");
				BowSwitcher.currentBow = 6;
			}else{
				if(GameController.moneyavailable>= bow6cost){
					statustext.text = "PURCHASED";
					showbutton ("equiped");
					GameController.moneyavailable -= bow6cost;
					BowSwitcher.currentBow = 6;
					bow6purchased = true;
					PlayerPrefs.SetInt("bow6buy", 1);
					money.text = GameController.moneyavailable.ToString ();
				}
			}
		}
		
		// Score and money are written back on every buy click, even when nothing was bought. The
		// score is only read in Start and is never changed in this script, so it is stored
		// unchanged.
		PlayerPrefs.SetInt("archeryscore", GameController.totalscore); 
		PlayerPrefs.SetInt("archerymoney", GameController.moneyavailable);

	}
}

/*
 * Registers a build action with Host for each scene name, and Host runs the matching one when that
 * scene loads. Each action creates named GameObjects, adds the scripts that belong there and the
 * parts those scripts look up, and fills the scripts' public fields with the objects, sprites and
 * clips it makes. Page scenes use sprite for tappable art with a screen collider. The picker,
 * upgrade and level scenes use gui for GUITextures placed in fractions of the screen. The fifteen
 * level scenes share play, which varies only in the page that ends the level.
 */
using UnityEngine;

/// <summary>
/// The game's scenes, built in code: no Unity scene file is here. Each creates the objects that its
/// scripts look up, with blank placeholder art, and sets the inspector fields.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Host.load runs a builder with Awake held back until every object of the scene exists, so a
	/// script's Awake can look up objects that are made after its own.
	/// </summary>
	public static void register()
	{
		Host.register("boot", () => {
			var g=obj("GameConfigs");
			g.AddComponent<GameConfigs>();
			g.AddComponent<AndroidInApps>();
			g.AddComponent<GSConfig>();
		});
		Host.register("menupage", () => {
			var m=obj("menuanim").AddComponent<menuanim>();
			m.tittle=sprite("tittle",540,520,false,0);
			m.play=sprite("play",560,330,true,0);
			m.settings=sprite("settingsbtn",360,140,true,0);
			m.store=sprite("Store",560,140,true,0);
			// No field of menuanim holds it, so it starts at full scale 1 instead of scaling in.
			sprite("more",760,140,true,1);
			var s=obj("MenuSounds");
			s.AddComponent<AudioSource>();
			s.AddComponent<MenuSounds>().menusdloop=clip("menusdloop");
		});
		Host.register("chapterselection", () => picker<Chapterselection>(16));
		Host.register("LevelSelection", () => picker<LevelSelection>(7));
		Host.register("upgrade", upgrade);
		for(int n=1; n<=15; n++)
		{
			// The copy gives each closure its own number. A for loop has one variable for all
			// passes, so closures over n would all see 16 once the loop ends.
			int level=n;
			Host.register("level"+n, () => play(level));
		}
		Host.register("fail", () => {
			var f=obj("failanim").AddComponent<failanim>();
			f.tittle=sprite("tittle",540,520,false,0);
			f.home=sprite("home",360,200,true,0);
			f.retry=sprite("Retry",560,200,true,0);
			f.store=sprite("Store",760,200,true,0);
		});
		Host.register("win", () => {
			var w=obj("winanim").AddComponent<winanim>();
			w.tittle=sprite("tittle",540,520,false,0);
			w.home=sprite("home",360,200,true,0);
			w.more=sprite("more",560,200,true,0);
			w.next=sprite("Next",760,200,true,0);
		});
		Host.register("store", () => {
			var s=obj("storeanim").AddComponent<storeanim>();
			s.tittle=sprite("tittle",540,560,false,0);
			s.levels=sprite("levels",260,330,true,0);
			s.bows=sprite("bows",560,330,true,0);
			s.all=sprite("all",860,330,true,0);
			s.home=sprite("home",360,120,true,0);
			s.noads=sprite("noads",760,120,true,0);
			sprite("restore",560,120,true,1);
		});
		Host.register("setting", () => {
			// It is not a button, so it gets no onbtnclick, but a tap inside its collider at
			// (560,330) still sends OnMouseDown to SoundOnOff on the same object.
			var s=sprite("SoundBtn",560,330,false,1).AddComponent<SoundOnOff>();
			s.camera_obj=obj("Main Camera").AddComponent<Camera>();
			s.onTexture=new Sprite{name="sound_on"};
			s.OffTexture=new Sprite{name="sound_off"};
			sprite("home",560,120,true,1);
		});
		Host.register("MenuScript", () => obj("MenuScript").AddComponent<MenuScript>().particles=menu(true));
		Host.register("menuScriptNSR", () => obj("menuScriptNSR").AddComponent<menuScriptNSR>().particles=menu(true));
		Host.register("menuPageNew", () => { obj("menuPageNew").AddComponent<menuPageNew>(); menu(false); });
	}

	/// <summary>
	/// A new object sits at the world origin, and setting the parent keeps world position, so a
	/// child stays at (0,0,0) until something moves it.
	/// </summary>
	static GameObject obj(string name, GameObject parent=null)
	{
		var go=new GameObject(name);
		if(parent!=null)
			go.transform.parent=parent.transform;
		return go;
	}

	/// <summary>
	/// A GUITexture as the editor makes it: scale (0,0,1), and an inset of the missing art's size.
	/// </summary>
	static GUITexture gui(string name, GameObject parent=null, float x=0, float y=0, float w=128, float h=64)
	{
		var go=obj(name,parent);
		go.transform.position=new Vector3(x,y,0);
		// With scale 0, GetScreenRect reduces to x times 1280 and y times 720 plus the inset size:
		// title at (0.4, 0.85) covers 512 to 640 across and 612 to 676 up.
		go.transform.localScale=new Vector3(0,0,1);
		var t=go.AddComponent<GUITexture>();
		t.pixelInset=new Rect(0,0,w,h);
		return t;
	}

	static GUIText text(string name, GameObject parent)
	{
		return obj(name,parent).AddComponent<GUIText>();
	}

	/// <summary>
	/// A sprite with a collider over its screen rectangle; a button has onbtnclick. Those that a page
	/// scales in start at scale 0.
	/// </summary>
	static GameObject sprite(string name, float x, float y, bool button, float scale)
	{
		var go=obj(name);
		go.transform.localScale=new Vector3(scale,scale,1);
		go.AddComponent<SpriteRenderer>().sprite=new Sprite{name=name};
		// The rect starts at (x,y) and spans 160 by 90, so play at (560,330) takes taps from 560
		// to 720 across and 330 to 420 up. Where rects overlap, Raycast picks the first collider
		// in creation order.
		go.AddComponent<Collider>().screenRect=new Rect(x,y,160,90);
		if(button)
			go.AddComponent<onbtnclick>();
		return go;
	}

	static AudioClip clip(string name)
	{
		return new AudioClip{name=name};
	}

	static void picker<T>(int icons) where T : MonoBehaviour, new()
	{
		obj(typeof(T).Name).AddComponent<T>();
		gui("loading..");
		gui("background");
		gui("title",null,0.4f,0.85f);
		// Over the icon row.
		gui("TouchArea",null,0,0.2f,1280,288);
		gui("backbtn",null,0,0.05f);
		for(int i=1; i<=icons; i++)
			gui("icon"+i);
		// Locks start at 2, so icon1 alone has no lock; chapterselection gets lock2 to lock16.
		for(int i=2; i<=icons; i++)
			gui("lock"+i);
	}

	static void upgrade()
	{
		obj("bowupgradeScript").AddComponent<bowupgradeScript>().background=gui("background");
		for(int i=1; i<=6; i++)
		{
			gui("boww"+i);
			gui("bow0"+i);
			gui("bowinfo"+i);
		}
		gui("available_txt");
		gui("cost");
		var texts=obj("texts");
		text("bowcost",texts);
		text("money",texts);
		text("statustext",texts);
		// The buy button's art spans the equip button, which has no tap of its own.
		gui("buybtn",null,0,0,300,130);
		gui("equip");
		gui("equiped");
		// A y of -0.2 puts these three rects at -144 to -80 on the 720-high screen; x 0.3, 0.5 and
		// 0.7 give 384, 640 and 896.
		gui("homebtn",null,0.3f,-0.2f);
		gui("moregames_btn",null,0.5f,-0.2f);
		gui("nextbtn",null,0.7f,-0.2f);
		gui("TransparentBG");
		gui("loading..");
	}

	static void play(int level)
	{
		obj("GameController").AddComponent<GameController>();
		obj("StatusCheck").AddComponent<StatusCheck>();
		var beep=obj("beep").AddComponent<AudioSource>();
		beep.clip=clip("beep");
		// Playing on awake, as its editor settings had it.
		beep.Play();
		beep.gameObject.AddComponent<beepcontrol>();
		var sounds=obj("soundcontroller");
		sounds.AddComponent<AudioSource>();
		var s=sounds.AddComponent<soundcontroller>();
		s.menumiddle=clip("menumiddle");
		s.levelcompletesound=clip("levelcomplete");
		s.levelfailsound=clip("levelfail");
		s.bowpullsound=clip("bowpull");
		s.bowreleasesound=clip("bowrelease");
		s.arrowhitsound=clip("arrowhit");
		s.bottleblastsound=clip("bottleblast");
		s.potblast=clip("potblast");
		var music=obj("soundcontrollerBG");
		music.AddComponent<AudioSource>();
		var m=music.AddComponent<soundcontrollerBG>();
		m.soundbg=clip("soundbg");
		m.rainfallSound=clip("rainfall");
		var bows=obj("BowSwitcher");
		for(int i=1; i<=6; i++)
			obj("bow"+i,bows).AddComponent<Renderer>();
		bows.AddComponent<BowSwitcher>();
		var fail=obj("LevelFailScript");
		// The page backgrounds fade in from clear.
		gui("lf_bg_black",fail).color=new Color(1,1,1,0);
		gui("lf_main",fail);
		gui("tryagnbtn",fail);
		gui("moregameslf",fail);
		gui("home_btn",fail);
		fail.AddComponent<LevelFailScript>();
		// The survival levels end on the bonus page instead of the win page.
		if(level==4 || level==8 || level==12)
		{
			// GameController opens BonusLevelComplete for levels 4, 8 and 12 and GameWin for every
			// other level, so each level scene builds only the page its controller will ask for.
			var b=obj("BonusLevelComplete");
			text("coinsearned_text",b);
			text("score_text",b);
			text("totalscore_text",b);
			gui("lc_bg_black",b).color=new Color(1,1,1,0);
			gui("bonus_lc_bg",b);
			gui("bonus_nextbtn",b);
			b.AddComponent<BonusLevelComplete>();
		}
		else
		{
			var w=obj("GameWin");
			text("score_text",w);
			text("totalscore_text",w);
			gui("moregames_btn",w);
			gui("lc_bg_black",w).color=new Color(1,1,1,0);
			gui("lc_main",w);
			gui("home_btn",w);
			w.AddComponent<GameWin>();
		}
		var jars=obj("jars");
		jars.transform.position=new Vector3(0,2,0);
		jars.AddComponent<GenerateJarScript>();
		jars=obj("jars_1side");
		jars.transform.position=new Vector3(0,-2,0);
		jars.AddComponent<GenerateJarScript_1side>();
		obj("canon").AddComponent<generateCanonScript>();
		obj("mover").AddComponent<MovingObjScript>();
		obj("fan").AddComponent<fanRotatScript>();
	}

	static ParticleSystem menu(bool full)
	{
		gui("title_archery");
		gui("play_btn");
		gui("settings_btn");
		gui("moregames_btn");
		if(!full)
			return null;
		gui("menubg");
		gui("title_3d");
		gui("play_glow");
		gui("leader");
		gui("achive");
		var p=obj("particles");
		// Being inactive, it cannot be returned by GameObject.Find, so the scripts reach it
		// through the particles field that the caller sets.
		p.SetActive(false);
		return p.AddComponent<ParticleSystem>();
	}
}

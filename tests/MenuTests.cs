/*
 * Checks the boot, menu, win, fail, store and settings scenes through taps and the console log. Ad
 * and purchase services write lines such as "requested", "shown" and "not paid", and the tests
 * count those substrings. Owned purchases come from GoogleIAB.owned, a static list that a test
 * fills before boot.
 */
using Prime31;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void boot_requests_an_ad_and_opens_the_menu()
	{
		// At 0.4 seconds boot has already marked the first launch and requested an interstitial,
		// and by 0.6 seconds the menu has opened.
		open("boot", 0.4f);
		Assert.Equal(1, PlayerPrefs.GetInt("isFirstTimeLaunch"));
		Assert.Contains("AdMob: interstitial requested", log.ToString());
		Host.run(0.2f);
		Assert.Equal("menupage", Host.scene);

		// With NoAdsBuy set before boot, "requested" appears only once in the log.
		Host.afresh();
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		boot();
		Assert.Equal(1, count("requested", log.ToString()));
	}

	[Fact]
	public void an_ad_shows_after_the_first_launch_unless_bought_off()
	{
		// Boot shows no ad. The win scene shows an interstitial and the fail scene a Unity Ads ad.
		// Once NoAdsBuy is set, the win scene adds no third "shown".
		boot();
		Host.run(0.1f);
		Assert.DoesNotContain("shown", log.ToString());
		open("win", 0.1f);
		Assert.Contains("AdMob: interstitial shown", log.ToString());
		open("fail", 0.1f);
		Assert.Contains("Unity Ads: ad shown", log.ToString());
		PlayerPrefs.SetInt("NoAdsBuy", 1);
		open("win", 0.1f);
		Assert.Equal(2, count("shown", log.ToString()));
	}

	[Fact]
	public void sprite_menu_scales_in_and_its_buttons_open_their_scenes()
	{
		boot();
		// By 1.4 seconds each sprite part has scaled to 1. Each button other than play is tried
		// from a freshly opened menu.
		Host.run(1.4f);
		foreach(var part in new[] { "tittle", "play", "settingsbtn", "Store" })
			Assert.Equal(1, GameObject.Find(part).transform.localScale.x);
		tap("play");
		Assert.Equal("chapterselection", Host.scene);
		foreach(var (button, scene) in new[] { ("settingsbtn", "setting"), ("Store", "store") })
		{
			open("menupage", 0.1f);
			tap(button);
			Assert.Equal(scene, Host.scene);
		}
		open("menupage", 0.1f);
		tap("more");
		Assert.Contains(moreGames, log.ToString());
	}

	[Fact]
	public void gui_menus_open_play_and_settings_and_start_their_particles()
	{
		boot();
		// The three GUI menus share button names. Two of them create their particles object
		// between 1.8 and 2 seconds, and menuPageNew is checked for its more-games link instead.
		foreach(var menu in new[] { "MenuScript", "menuScriptNSR", "menuPageNew" })
		{
			open(menu, 1.8f);
			var particles = GameObject.Find("particles");
			Host.run(0.2f);
			if(menu != "menuPageNew")
			{
				Assert.Null(particles);
				Assert.NotNull(GameObject.Find("particles"));
			}
			else
			{
				tap("moregames_btn");
				Assert.Contains(moreGames, log.ToString());
			}
			tap("play_btn");
			Assert.Equal("chapterselection", Host.scene);
			open(menu, 2f);
			tap("settings_btn");
			Assert.Equal("setting", Host.scene);
		}
	}

	[Fact]
	public void win_screen_scales_in_asks_for_an_ad_and_goes_on()
	{
		boot();
		// At 1.7 seconds the win parts have scaled in, and the log holds two "in  Show ad..."
		// lines, matched with the double space exactly.
		open("win", 1.7f);
		foreach(var part in new[] { "tittle", "home", "more", "Next" })
			Assert.Equal(1, GameObject.Find(part).transform.localScale.x);
		Assert.Equal(2, count("in  Show ad...", log.ToString()));
		tap("Next");
		Assert.Equal("chapterselection", Host.scene);
	}

	[Fact]
	public void store_purchases_grant_nothing_unpaid()
	{
		boot();
		open("store", 1.5f);
		// Each buy logs "not paid" and writes no reward key, so HasKey stays false for every one.
		foreach(var button in new[] { "levels", "bows", "all", "noads" })
			tap(button);
		Assert.Equal(4, count("not paid", log.ToString()));
		foreach(var key in new[] { "archerylocks", "bow2buy", "bow3buy", "bow4buy", "bow5buy", "bow6buy", "NoAdsBuy" })
			Assert.False(PlayerPrefs.HasKey(key));
		tap("home");
		Assert.Equal("menupage", Host.scene);
	}

	[Fact]
	public void owned_purchases_are_granted_at_boot()
	{
		try
		{
			// The unlock-all product grants all 15 chapters and bows 2 to 6 at boot. The no-ads
			// and bows products set their keys but leave archerylocks unset.
			GoogleIAB.owned.Add(new GooglePurchase { productId = "com.svg.archery.unlockall" });
			boot();
			Assert.Equal(15, PlayerPrefs.GetInt("archerylocks"));
			for(int bow = 2; bow <= 6; bow++)
				Assert.Equal(1, PlayerPrefs.GetInt("bow" + bow + "buy"));

			Host.afresh();
			GoogleIAB.owned.Clear();
			GoogleIAB.owned.Add(new GooglePurchase { productId = "com.svg.archery.noads" });
			GoogleIAB.owned.Add(new GooglePurchase { productId = "com.svg.archery.unlockbows" });
			boot();
			Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
			Assert.Equal(1, PlayerPrefs.GetInt("bow6buy"));
			Assert.False(PlayerPrefs.HasKey("archerylocks"));

			// Restore in the store grants what was bought since.
			GoogleIAB.owned.Add(new GooglePurchase { productId = "com.svg.archery.unlocklevels" });
			open("store", 1.5f);
			tap("restore");
			Assert.Equal(15, PlayerPrefs.GetInt("archerylocks"));
		}
		finally
		{
			// Clearing the list in finally keeps the static owned list from carrying purchases
			// into later tests, even when an assertion fails.
			GoogleIAB.owned.Clear();
		}
	}

	[Fact]
	public void sound_button_turns_the_sound_off_and_on()
	{
		open("setting", 0.1f);
		// Sound starts On at full volume. Each tap on the button flips the pref, the listener
		// volume and the sprite, while a tap at (100, 600) changes nothing.
		var button = GameObject.Find("SoundBtn").GetComponent<SpriteRenderer>();
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		tap("SoundBtn");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("sound_off", button.sprite.name);
		tap(100, 600);
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		tap("SoundBtn");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("sound_on", button.sprite.name);
	}
}

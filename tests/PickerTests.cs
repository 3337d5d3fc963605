/*
 * Exercises the two level pickers and the bow shop. Chapter selection is dragged with pressAt,
 * moveTo and releaseAt, and the strip's x is compared with its end values. Taps on unlocked icons
 * set leveltoload and CurrentLevel and open the shop. The shop test spends archerymoney on a bow
 * and checks the status and money texts and BowSwitcher.currentBow after each step.
 */
using UnityEngine;
using Xunit;

public class PickerTests : Game
{
	// Twenty moves of the given step along the icon row, far enough to reach a clamp.
	static void drag(float from, float step)
	{
		// The y of 300 stays on the icon row. Moves go out to 19 steps from the start, so a step
		// of -200 ends 3800 pixels left.
		Host.pressAt(from, 300);
		for(int x = 0; x < 20; x++)
			Host.moveTo(from + step * x, 300);
		Host.releaseAt();
	}

	[Fact]
	public void chapter_select_shows_locks_opens_unlocked_chapters_and_drags()
	{
		boot();
		// With three chapters unlocked, locks 2 and 3 are gone and locks 4 to 16 remain, and
		// tapping locked icon5 keeps the scene.
		PlayerPrefs.SetInt("archerylocks", 3);
		open("chapterselection", 1);
		Assert.Null(GameObject.Find("lock2"));
		Assert.Null(GameObject.Find("lock3"));
		for(int i = 4; i <= 16; i++)
			Assert.NotNull(GameObject.Find("lock" + i));
		tap("icon5");
		Assert.Equal("chapterselection", Host.scene);

		var strip = GameObject.Find("slider").transform;
		var icon = GameObject.Find("icon2").guiTexture.GetScreenRect();
		// Dragging left from icon2 pins the strip at its left end, -1.894.
		drag(icon.x + 100, -200);
		Assert.Equal(-1.894f, strip.position.x);
		// Each lock sits on its icon and moves with it.
		var lockRect = GameObject.Find("lock16").guiTexture.GetScreenRect();
		icon = GameObject.Find("icon16").guiTexture.GetScreenRect();
		Assert.Equal((icon.x, icon.y), (lockRect.x, lockRect.y));
		// A single swipe to the right leaves the strip between that end and -1.2 after a second,
		// without opening a chapter.
		Host.pressAt(600, 300);
		Host.moveTo(1280, 300);
		Host.releaseAt();
		Host.run(1);
		Assert.Equal("chapterselection", Host.scene);
		Assert.InRange(strip.position.x, -1.894f, -1.2f);

		// Dragging right reaches the other end, -0.034, and tapping icon3 then opens the shop with
		// both level stores set to 3.
		drag(600, 200);
		Host.run(1);
		Assert.Equal(-0.034f, strip.position.x);
		tap("icon3");
		Assert.Equal("upgrade", Host.scene);
		Assert.Equal(3, GameController.leveltoload);
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));

		// With all 16 unlocked, the strip is dragged fully left so icon16 shows at the right edge.
		PlayerPrefs.SetInt("archerylocks", 16);
		open("chapterselection", 1);
		drag(1200, -200);
		Host.run(1);
		// Its visible part, at the screen's right edge.
		tap(1230, 290);
		Assert.Equal(16, GameController.leveltoload);
		Assert.Equal(16, PlayerPrefs.GetInt("CurrentLevel"));

		open("chapterselection", 1);
		tap("backbtn");
		Assert.Equal("menupage", Host.scene);
	}

	[Fact]
	public void level_select_opens_unlocked_levels_only()
	{
		PlayerPrefs.SetInt("archerylocks", 2);
		open("LevelSelection", 1);
		// With two levels unlocked, a tap at (1200, 300) leaves the scene unchanged.
		tap(1200, 300);
		Assert.Equal("LevelSelection", Host.scene);
		tap("icon2");
		Assert.Equal("upgrade", Host.scene);
		Assert.Equal(2, GameController.leveltoload);
	}

	[Fact]
	public void bow_shop_buys_with_coins_equips_and_goes_on()
	{
		boot();
		BowSwitcher.currentBow = 1;
		// 6000 coins buy bow 2 at 3000, which also equips it. Bow 4 then shows not enough money,
		// and its buy changes neither money nor the equipped bow.
		PlayerPrefs.SetInt("archerymoney", 6000);
		open("upgrade", 1.5f);
		var status = GameObject.Find("statustext").guiText;
		var money = GameObject.Find("money").guiText;
		tap("boww2");
		Assert.Equal("3000", GameObject.Find("bowcost").guiText.text);
		Assert.Equal("AVAILABLE", status.text);
		tap("buybtn");
		Assert.Equal("PURCHASED", status.text);
		Assert.Equal("3000", money.text);
		Assert.Equal(1, PlayerPrefs.GetInt("bow2buy"));
		Assert.Equal(3000, PlayerPrefs.GetInt("archerymoney"));
		Assert.Equal(2, BowSwitcher.currentBow);

		tap("boww4");
		Assert.Equal("NOT  ENOUGH MONEY", status.text);
		tap("buybtn");
		Assert.Equal("3000", money.text);
		Assert.Equal(0, PlayerPrefs.GetInt("bow4buy"));
		Assert.Equal(2, BowSwitcher.currentBow);

		// Equipping bow 1 replaces the equip button with the equiped marker, and equipping the
		// owned bow 2 reports SELECTED.
		tap("boww1");
		tap("equip");
		Assert.Equal(1, BowSwitcher.currentBow);
		Assert.NotNull(GameObject.Find("equiped"));
		Assert.Null(GameObject.Find("equip"));
		tap("boww2");
		tap("equip");
		Assert.Equal("SELECTED", status.text);
		Assert.Equal(2, BowSwitcher.currentBow);

		// nextbtn opens the level scene named by leveltoload.
		GameController.leveltoload = 7;
		tap("nextbtn");
		Assert.Equal("level7", Host.scene);
		open("upgrade", 1.5f);
		tap("moregames_btn");
		Assert.Contains(moreGames, log.ToString());
		tap("homebtn");
		Assert.Equal("menupage", Host.scene);
	}
}

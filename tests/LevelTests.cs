/*
 * Drives the archery levels end to end. Each test sets static GameController fields or
 * PlayerPrefs, opens a scene through the inherited helpers, advances the host clock, then checks
 * saved keys, scene names, GUI texts and audio clips. play keeps leveltoload and the opened scene
 * in step. meet writes the goal counters directly and runs one short slice so the running level
 * can react. Timings such as 49.5 and 59.5 seconds sit just before the moment a level's clock runs
 * out, and one more second crosses it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
	/// <summary>
	/// Sets leveltoload to the same number the scene name is built from, e.g. 2 opens level2, so
	/// any code reading the static field sees the level being played.
	/// </summary>
	static void play(int level, float seconds)
	{
		GameController.leveltoload = level;
		open("level" + level, seconds);
	}

	/// <summary>
	/// Writes the hit counters straight into GameController, then runs 0.1 seconds so the level has
	/// frames to notice the new values before the test asserts.
	/// </summary>
	static void meet(int targets, int jars)
	{
		GameController.num_targets = targets;
		GameController.num_jars = jars;
		Host.run(0.1f);
	}

	[Fact]
	public void the_chosen_bow_is_shown_with_its_strength()
	{
		// Starts from bow 1 with bow 3 marked bought, so equipping bow 3 in the shop is the only
		// change the level can show.
		BowSwitcher.currentBow = 1;
		PlayerPrefs.SetInt("bow3buy", 1);
		open("upgrade", 1.5f);
		tap("boww3");
		tap("equip");
		GameController.leveltoload = 1;
		tap("nextbtn");
		Host.run(0.1f);
		// Exactly one of the six bow renderers must be enabled, the third, and 4500 is the
		// strength expected for that bow.
		for(int bow = 1; bow <= 6; bow++)
			Assert.Equal(bow == 3, GameObject.Find("bow" + bow).renderer.enabled);
		Assert.Equal(4500, GameController.bowStrength);
	}

	[Fact]
	public void a_met_goal_saves_the_totals_and_unlocks_the_next_chapter()
	{
		boot();
		PlayerPrefs.SetInt("archeryscore", 100);
		PlayerPrefs.SetInt("archerymoney", 50);
		GameController.leveltoload = 1;
		open("upgrade", 1.5f);
		tap("nextbtn");
		// About ten and a half seconds into level 1, the completion overlay is still fully
		// transparent.
		Host.run(10.5f);
		var black = GameObject.Find("lc_bg_black").guiTexture;
		Assert.Equal(0, black.color.a);
		GameController.score = 70;
		meet(2, 1);
		// The expected total adds the stored 100, the level's 70 and a bonus of (60 - 10) * 20 =
		// 1000, giving 1170. Money gains only the raw 70, and locks rise to 2 after winning
		// chapter 1.
		Assert.Equal(100 + 70 + (60 - 10) * 20, PlayerPrefs.GetInt("archeryscore"));
		Assert.Equal(50 + 70, PlayerPrefs.GetInt("archerymoney"));
		Assert.Equal(2, PlayerPrefs.GetInt("archerylocks"));
		Assert.Equal("70", GameObject.Find("score_text").guiText.text);
		var total = GameObject.Find("totalscore_text");
		Assert.Equal("" + PlayerPrefs.GetInt("archeryscore"), total.guiText.text);
		// Three more seconds let the overlay fade to half alpha and the total text move to x =
		// 0.55.
		Host.run(3);
		Assert.Equal(0.5f, black.color.a);
		Assert.Equal(0.55f, total.transform.position.x);
		tap("moregames_btn");
		Assert.Contains(moreGames, log.ToString());
		tap(GameObject.Find("GameWin").transform.FindChild("home_btn").gameObject);
		Assert.Equal("menupage", Host.scene);
	}

	[Fact]
	public void each_kind_of_goal_ends_its_level()
	{
		// Level 2 needs more than two jars: two leaves it running, and a third pauses it with a
		// bonus of 60 * 20 = 1200 this early in the level.
		play(2, 0.1f);
		meet(2, 2);
		Assert.False(GameController.LEVELCOMPLETE);
		Assert.False(GameController.gamePaused);
		meet(2, 3);
		Assert.True(GameController.gamePaused);
		Assert.Equal(60 * 20, GameController.bonusscore);

		// Level 9 completes on zero targets and eight jars. Level 8 completes on time alone,
		// between 49.5 and 50.5 seconds, with no bonus left.
		play(9, 0.1f);
		meet(0, 8);
		Assert.True(GameController.LEVELCOMPLETE);

		play(8, 49.5f);
		Assert.False(GameController.LEVELCOMPLETE);
		Host.run(1);
		Assert.True(GameController.LEVELCOMPLETE);
		Assert.Equal(0, GameController.bonusscore);
	}

	[Fact]
	public void a_win_raises_the_unlocked_chapters_only_up_to_15()
	{
		// With ten chapters unlocked, winning level 2 leaves the count at 10. Winning level 15
		// sets it to 15.
		PlayerPrefs.SetInt("archerylocks", 10);
		play(2, 0.1f);
		meet(2, 3);
		Assert.Equal(10, PlayerPrefs.GetInt("archerylocks"));
		play(15, 0.1f);
		meet(0, 12);
		Assert.Equal(15, PlayerPrefs.GetInt("archerylocks"));
	}

	[Fact]
	public void a_survival_level_ends_on_the_bonus_page_which_opens_the_next_level_in_the_shop()
	{
		boot();
		PlayerPrefs.SetInt("archerylocks", 4);
		play(4, 1);
		GameController.score = 30;
		// The total is read before the run, so it is the stored value plus the 30 the level will
		// add.
		int total = GameController.totalscore + 30;
		Host.run(49.5f);
		Assert.Equal("30", GameObject.Find("score_text").guiText.text);
		Assert.Equal("" + total, GameObject.Find("totalscore_text").guiText.text);
		Assert.Equal(total, PlayerPrefs.GetInt("archeryscore"));
		Host.run(1);
		// Next on the bonus page unlocks chapter 5 and opens the shop with leveltoload 5, so the
		// shop's next button starts level 5.
		tap("bonus_nextbtn");
		Assert.Equal(5, PlayerPrefs.GetInt("archerylocks"));
		Assert.Equal("upgrade", Host.scene);
		Assert.Equal(5, GameController.leveltoload);

		// Retry after a time-out replays the level that was played.
		Host.run(1.5f);
		tap("nextbtn");
		// Level 5 times out within 63.5 seconds. Retry must reload level5, not the level 4 that
		// reached the bonus page.
		Host.run(63.5f);
		Assert.Equal("fail", Host.scene);
		Host.run(1.6f);
		tap("Retry");
		Assert.Equal("level5", Host.scene);
	}

	[Fact]
	public void the_bonus_page_unlocks_only_past_its_own_level()
	{
		// Each tuple is level, stored locks and expected locks. Playing level 8 or 12 with locks
		// equal to it adds one, but level 4 with 10 unlocked leaves 10. The 52 seconds run past
		// each time-out.
		foreach(var (level, locks, after) in new[] { (8, 8, 9), (12, 12, 13), (4, 10, 10) })
		{
			PlayerPrefs.SetInt("archerylocks", locks);
			play(level, 52);
			tap("bonus_nextbtn");
			Assert.Equal(after, PlayerPrefs.GetInt("archerylocks"));
		}
	}

	[Fact]
	public void time_running_out_opens_the_fail_page_which_retries_the_level()
	{
		boot();
		// Level 2 is still running at 59.5 seconds. One more second plays the levelfail clip.
		play(2, 59.5f);
		Assert.Equal("level2", Host.scene);
		var sounds = GameObject.Find("soundcontroller").GetComponent<AudioSource>();
		Host.run(1);
		Assert.Equal("levelfail", sounds.clip.name);
		// The level's fail page plays over the level before the fail scene opens.
		Assert.Equal("level2", Host.scene);
		Host.run(1);
		Assert.Equal("level2", Host.scene);
		Assert.Equal(0.5f, GameObject.Find("lf_bg_black").guiTexture.color.a);
		// The fail scene opens within about three seconds of the time-out, and its Retry reopens
		// level2.
		Host.run(1);
		Assert.Equal("fail", Host.scene);
		Host.run(1.6f);
		tap("Retry");
		Assert.Equal("level2", Host.scene);
		open("fail", 1.6f);
		tap("home");
		Assert.Equal("menupage", Host.scene);
	}

	[Fact]
	public void sounds_play_as_the_game_asks()
	{
		play(1, 0.1f);
		var sounds = GameObject.Find("soundcontroller").GetComponent<soundcontroller>();
		// A release before a pull lets bowpull play. Once the clip is stopped, a second bowpull
		// with no release in between does not restart it.
		sounds.bowreleasee();
		sounds.bowpull();
		Assert.Equal("bowpull", sounds.audio.clip.name);
		sounds.audio.Stop();
		sounds.bowpull();
		Assert.False(sounds.audio.isPlaying);
		sounds.bowreleasee();
		sounds.bowpull();
		Assert.True(sounds.audio.isPlaying);
		Assert.Equal("bowpull", sounds.audio.clip.name);

		// A level starts the beep and the soundbg music. Meeting the goal silences the beep and
		// switches the effect clip to levelcomplete.
		var beep = GameObject.Find("beep").GetComponent<AudioSource>();
		Assert.True(beep.isPlaying);
		var music = GameObject.Find("soundcontrollerBG").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal("soundbg", music.clip.name);
		meet(2, 1);
		Assert.False(beep.isPlaying);
		Assert.Equal("levelcomplete", sounds.audio.clip.name);

		boot();
		var loop = GameObject.Find("MenuSounds").GetComponent<AudioSource>();
		// The menu loop starts between 1.9 and 2 seconds after boot. After being stopped, it
		// restarts between 6.8 and 7.1 seconds later.
		Host.run(1.9f);
		Assert.False(loop.isPlaying);
		Host.run(0.1f);
		Assert.True(loop.isPlaying);
		Assert.Equal("menusdloop", loop.clip.name);
		loop.Stop();
		Host.run(6.8f);
		Assert.False(loop.isPlaying);
		Host.run(0.3f);
		Assert.True(loop.isPlaying);
	}

	[Fact]
	public void scenery_moves_turns_and_spawns()
	{
		play(1, 0);
		Host.step();
		// One step after the scene opens there is exactly one jar at height 2. Twenty-five frames
		// later there are three, the first right of the origin and the second left of it.
		var jar = Host.all.Single(o => o.name == "jar" && o.transform.position.y == 2);
		Host.run(25 / 60f);
		var jars = Host.all.Where(o => o.name == "jar" && o.transform.position.y == 2).ToList();
		Assert.Equal(3, jars.Count);
		Assert.True(jars[0].transform.position.x > 0);
		Assert.True(jars[1].transform.position.x < 0);
		// One targetarrow clone exists after 25 frames, and a second after 44 more.
		Assert.Equal(1, Host.all.Count(o => o.name == "targetarrow(Clone)"));
		Host.run(44 / 60f);
		Assert.Equal(2, Host.all.Count(o => o.name == "targetarrow(Clone)"));

		var mover = GameObject.Find("mover").transform;
		var xs = new System.Collections.Generic.List<float>();
		Assert.Contains(jar, Host.all);
		// Across 180 frames the mover reaches x = -9 and later x = 11, and the first jar has been
		// removed. The fan then turns one degree about x per step.
		for(int frame = 0; frame < 180; frame++)
		{
			Host.step();
			xs.Add(mover.position.x);
		}
		Assert.Contains(-9f, xs);
		Assert.Contains(11f, xs.Skip(xs.IndexOf(-9)));
		Assert.DoesNotContain(jar, Host.all);
		var turn = GameObject.Find("fan").transform.rotation;
		Host.step();
		var once = Quaternion.Euler(1, 0, 0);
		Assert.Equal(turn * once, GameObject.Find("fan").transform.rotation);
	}
}

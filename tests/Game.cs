using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts afresh and builds the game through the player's scenes. A script's exception,
/// which the engine logs as Unity does, fails the test.
/// </summary>
public abstract class Game : IDisposable
{
	static Game() { Scenes.register(); }

	protected StringWriter log = new StringWriter();

	// What GameConfigs.ShowMoreGames logs.
	protected const string moreGames = "OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio";

	protected Game()
	{
		Console.SetOut(log);
		Host.afresh();
	}

	public void Dispose() { Assert.DoesNotContain("Exception", log.ToString()); }

	protected static void boot()
	{
		open("boot", 0.6f);
		Assert.Equal("menupage", Host.scene);
	}

	protected static void open(string scene, float seconds)
	{
		Host.load(scene);
		Host.run(seconds);
	}

	protected static void tap(float x, float y)
	{
		Host.pressAt(x, y);
		Host.releaseAt();
	}

	// Taps the middle of the rect that the screen shows for a GUITexture or a sprite's collider.
	protected static void tap(GameObject go)
	{
		var r = go.guiTexture != null ? go.guiTexture.GetScreenRect() : go.GetComponent<Collider>().screenRect;
		tap(r.x + r.width / 2, r.y + r.height / 2);
	}

	protected static void tap(string name) { tap(GameObject.Find(name)); }

	protected static int count(string text, string of) { return of.Split(text).Length - 1; }
}

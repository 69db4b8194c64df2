using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts share static state (PlayerPrefs, MainMenu1.levelselect…), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		MainMenu1.levelselect = 0;
		Gameplay.nex = false;
		scr.hitpoints = 100f;
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
	}

	// Builds a scene as example/ does and returns its script of type T.
	protected static T Build<T>(int scene) where T : Component
	{
		Engine.Build(scene);
		return Engine.scene.Select(holder => holder.GetComponent<T>()).First(script => script != null);
	}

	// What the game writes to its text screen while the action runs.
	protected static string Shown(Action action)
	{
		TextWriter screen = Console.Out;
		StringWriter shown = new StringWriter();
		Console.SetOut(shown);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(screen);
		}
		return shown.ToString();
	}

	// Presses each button (one input line each) and returns what was shown.
	protected static string Press(params string[] lines)
	{
		return Shown(() => Array.ForEach(lines, Engine.Do));
	}
}

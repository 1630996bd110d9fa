using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the start program's commands from the title screen, each test with a save folder of its
/// own, and reads the world that the last command left.
/// </summary>
public abstract class GameTest
{
	protected readonly string save = Path.Combine(Path.GetTempPath(), "chibi-pirate-tests", Guid.NewGuid().ToString());

	// From the title on a fresh save: level select opens on the tutorial.
	protected const string toLevels = "tap 830 590";
	protected const string playTutorial = "tap 830 590\ntap 640 590\nframes 1";
	protected const string playLevel1 = "tap 830 590\ntap 1130 580\ntap 640 590\nframes 1";
	// In level 1: take the platform, put it back, take the gem, take the snake and put it back;
	// the pirate then stands at x 2.2.
	protected const string pastStones = "press Dash\nhold right 30\npress Jump\nhold right 41\npress Dash\nframes 1\npress Jump\nframes 1";
	// From x 2.2 past the key, the door, the cube and the ice, over the ten crystals to x 18.87.
	protected const string toChest = "hold right 120\nhold Run+right 128";

	protected string play(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Program.run(new StringReader(string.Join("\n", commands)), output, save);
		return output.ToString();
	}

	/// <summary>Plays more commands on the running game.</summary>
	protected string more(params string[] commands)
	{
		StringWriter output = new StringWriter();
		Engine.log = output.WriteLine;
		foreach (string line in string.Join("\n", commands).Split('\n')) Program.command(line, output);
		return output.ToString();
	}

	protected static T find<T>(string tag) where T : class
	{
		return GameObject.FindGameObjectWithTag(tag).GetComponent<T>();
	}

	protected static GameObject named(string name)
	{
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	protected static Vector3 player { get { return GameObject.FindGameObjectWithTag("Player").transform.position; } }

	/// <summary>The text of what the last frame drew.</summary>
	protected static string[] drawn()
	{
		return GUI.drawn.Select(d => d.text).ToArray();
	}
}

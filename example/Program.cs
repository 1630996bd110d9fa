using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the host's part: starts on the title scene, runs frames and takes the commands of the
/// README from standard input, one a line.
/// </summary>
public static class Program
{
	public static void Main()
	{
		run(Console.In, Console.Out, Application.persistentDataPath);
	}

	/// <summary>Plays the commands until the input or the game ends.</summary>
	public static void run(TextReader input, TextWriter output, string dataPath)
	{
		Engine.buildScene = Scenes.build;
		Engine.log = output.WriteLine;
		Engine.start("title", dataPath);
		frames(1);
		for (string line; !Engine.quit && (line = input.ReadLine()) != null;) command(line, output);
	}

	/// <summary>Plays one command line on the running game.</summary>
	public static void command(string line, TextWriter output)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		switch (words[0])
		{
			case "frames": frames(int.Parse(words[1])); break;
			case "tap": GUI.tap = (float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture)); frames(1); break;
			case "key":
			case "press": Input.press(words[1]); frames(1); break;
			case "hold":
				foreach (string name in words[1].Split('+')) Input.hold(name);
				frames(int.Parse(words[2]));
				Input.release();
				break;
			case "show": show(output); break;
			default: output.WriteLine("unknown command: " + line); break;
		}
	}

	static void frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++) Engine.frame();
	}

	static string number(float f) { return Math.Round(f, 2).ToString(CultureInfo.InvariantCulture); }

	static void show(TextWriter output)
	{
		output.WriteLine("frame " + Time.frameCount + " time " + number(Time.time) + " scene " + Engine.scene);
		// Every MonoBehaviour here is a script of the game; a Renderer is what Unity would draw.
		foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && (o.GetComponent<MonoBehaviour>() != null || o.GetComponent<Renderer>() != null)))
		{
			Renderer r = o.GetComponent<Renderer>();
			string drawn = r == null ? "" : (r.enabled ? "" : " hidden") + (r is SkinnedMeshRenderer s ? string.Concat(s.materials.Select(m => " " + m.name)) : "");
			output.WriteLine(o.name + " " + number(o.transform.position.x) + " " + number(o.transform.position.y) + " " + number(o.transform.position.z) + drawn);
		}
		foreach (var (kind, text, r) in GUI.drawn)
			output.WriteLine(kind + " " + (kind == "texture" ? text : "\"" + text.Replace("\n", "\\n") + "\"") + " " + number(r.x) + " " + number(r.y) + " " + number(r.width) + " " + number(r.height));
	}
}

// The host's part, which the Unity engine plays where it runs: starts the game on the scene "menu", runs frames
// from the lines of standard input and prints the screen whenever it changes (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Last screen text printed, so a frame prints only when the GUI output differs from the one
	/// before.
	/// </summary>
	static string shown;

	public static void Main()
	{
		Start("menu");
		string line;
		// Stops once the game has quit or standard input has ended.
		while(!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start(string level)
	{
		// Every level load, including one a script asks for later, first prints "level" and the
		// name, then builds the scene in code.
		Engine.build = name => {
			Console.WriteLine("level " + name);
			Scenes.Build(name);
		};
		Engine.quit = false;
		Engine.Load(level);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
		int count = 1;
		// A leading number repeats the command: "10 w" runs ten frames holding w.
		if(words.Count > 0 && int.TryParse(words[0], out var repeat))
		{
			count = repeat;
			words.RemoveAt(0);
		}
		var rest = string.Join(" ", words.Skip(1));
		switch(words.FirstOrDefault())
		{
			case "over":
				Input.over = rest == "" ? null : rest;
				Frames(count);
				break;
			case "click":
				Input.clicked = rest;
				Frames(count);
				// The click lasts only for these frames, so a GUI button compared with it reports
				// it during them and not after.
				Input.clicked = null;
				break;
			case "wait":
				// Converts seconds to 0.02-second frames, so "wait 0.5" runs 25 frames; a leading
				// count is ignored here.
				Frames((int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / 0.02f));
				break;
			case "inspect":
				Inspect(rest);
				break;
			case "set":
				// The form is "set <object name> <field> <value>": the name may contain spaces,
				// and the last two words are the field and the value. Behaviours without that
				// public field are skipped.
				var field = words[^2];
				foreach(var behaviour in Named(string.Join(" ", words.Skip(1).SkipLast(2))).components.OfType<MonoBehaviour>())
				{
					var info = behaviour.GetType().GetField(field);
					info?.SetValue(behaviour, Convert.ChangeType(words[^1], info.FieldType, CultureInfo.InvariantCulture));
				}
				break;
			default:
				Frames(count, words);
				break;
		}
	}

	/// <summary>
	/// The most recently created object with that name, even an inactive one.
	/// </summary>
	static GameObject Named(string name) => Engine.objects.FindLast(o => o.name == name);

	static void Frames(int count, List<string> keys = null)
	{
		keys = keys ?? new List<string>();
		for(int i = 0; i < count && !Engine.quit; i++)
		{
			// Words containing "=" set the mouse rather than hold a key. The same keys are held in
			// each of the count frames.
			Input.held = new HashSet<string>(keys.Where(key => !key.Contains('=')));
			Input.mouseX = Mouse(keys, "mx=");
			Input.mouseY = Mouse(keys, "my=");
			Engine.Frame();
			var screen = "screen: " + string.Join(" | ", Engine.screen);
			if(screen != shown)
				Console.WriteLine(shown = screen);
			if(Engine.quit)
				Console.WriteLine("quit");
		}
	}

	/// <summary>
	/// Both prefixes are three characters long, so Substring(3) leaves the number. Without such a
	/// word the axis reads 0.
	/// </summary>
	static float Mouse(List<string> keys, string prefix)
		=> keys.Where(key => key.StartsWith(prefix)).Select(key => float.Parse(key.Substring(3), CultureInfo.InvariantCulture)).FirstOrDefault();

	static void Inspect(string name)
	{
		var target = Named(name);
		if(target == null)
		{
			Console.WriteLine(name + ": gone");
			return;
		}
		Console.WriteLine($"{name}: position {target.transform.position}, rotation {target.transform.rotation}, activeSelf {target.activeSelf}");
		foreach(var behaviour in target.components.OfType<MonoBehaviour>())
			foreach(var info in behaviour.GetType().GetFields())
				Console.WriteLine($"  {behaviour.GetType().Name}.{info.Name} = {info.GetValue(behaviour)}");
	}
}

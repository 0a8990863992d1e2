/*
 * Prepares test runs. Start deletes the saved prefs, resets the game's static fields and the time
 * scale, then loads a level through the host, and Play feeds it command lines. Tests run one at a
 * time because all engine state is static.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static void Start(string level)
	{
		File.Delete(PlayerPrefs.path);
		Personnage.UseAxe = false;
		cinematics.cinematic1 = 0;
		animHache.HacheHitted = false;
		Time.timeScale = 1;
		Program.Start(level);
	}

	// The level, once the hero has landed at its default spawn.
	public static void Level()
	{
		Start("niveau1");
		Play("30");
	}

	public static void Play(params string[] lines)
	{
		foreach(var line in lines)
			Program.Run(line);
	}

	public static int Count(string name) => Engine.objects.FindAll(o => o.name == name && o.activeSelf).Count;

	public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
}

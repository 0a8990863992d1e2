/*
 * Drives the first level through the host's command lines and checks the hero's movement, looking,
 * cameras, stats, pick-ups, shooting and saving. Each test starts a fresh level, mostly through
 * Game.Level, so distances count from the spawn. The asserted positions mean a walking frame
 * covers 0.1 step, and a sprinting frame 0.4.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class HeroTests
{
	static Transform Hero => GameObject.Find("heros").transform;

	[Fact]
	public void WalkingFollowsTheFacingSprintsAndJumps()
	{
		Game.Level();
		var start = Hero.position;
		Game.Play("10 w");
		Assert.Equal(start.z + 1, Hero.position.z, 3);
		Game.Play("10 w leftshift");
		Assert.Equal(start.z + 5, Hero.position.z, 3);
		// One frame with mouse x at 18 turns the hero to face +x, so the next ten frames of w move
		// it along x.
		Game.Play("mx=18", "10 w");
		Assert.Equal(start.x + 1, Hero.position.x, 3);
		Game.Play("space");
		Assert.True(Hero.position.y > 0);
		Game.Play("10");
		Assert.Equal(0, Hero.position.y);
	}

	[Fact]
	public void MouseLooksClampedAndNotWhilePaused()
	{
		Game.Level();
		var camera = GameObject.Find("Main Camera").transform;
		Game.Play("my=10");
		// 0.866 is the sine of 60°, and the second frame stops at straight up.
		Assert.Equal(0.866f, camera.forward.y, 3);
		Game.Play("my=10");
		Assert.Equal(1, camera.forward.y, 3);
		Game.Play("mx=18");
		Assert.Equal(1, Hero.forward.x, 3);
		Game.Play("escape", "mx=18 my=-10");
		Assert.Equal(1, Hero.forward.x, 3);
		Assert.Equal(1, camera.forward.y, 3);
	}

	[Fact]
	public void VSwitchesToTheThirdPersonCamera()
	{
		Game.Level();
		Assert.Null(GameObject.Find("Camera TPS"));
		// Find returns only active objects, so the null above means the third-person camera starts
		// off. Two empty frames follow the press.
		Game.Play("v", "", "");
		Assert.NotNull(GameObject.Find("Camera TPS"));
		Assert.Null(GameObject.Find("Main Camera"));
	}

	[Fact]
	public void StatsLoseHealthGainExperienceLevelUpAndToggleTheMinimap()
	{
		Game.Level();
		var hero = Game.Get<Personnage>("heros");
		// Each key frame is followed by an empty one, so the next press of the same key counts as
		// a new key-down.
		Game.Play("t", "");
		Assert.Equal(90, hero.vie_initiale);
		hero.exp_initiale = 80;
		Game.Play("y", "");
		Assert.Equal((0, 200, 120, 2), (hero.exp_initiale, hero.exp_maximale, hero.vie_maximale, hero.lvl));
		Game.Play("m", "");
		Assert.False(Game.Get<Camera>("Minimap").enabled);
		hero.vie_initiale = 0;
		Game.Play("t", "");
		Assert.Equal(0, hero.vie_initiale);
	}

	[Fact]
	public void PickUpsTakeTheKeyAndOneHandWeaponAndTheAxeCanBeHandedOn()
	{
		Game.Level();
		var hero = Game.Get<Personnage>("heros");
		// Twelve frames at 0.1 step leave the hero 1.2 to the left, 0.8 from the key at −2. That
		// is less than the 1 that the half-sizes of their two unit boxes add up to, so they
		// overlap.
		Game.Play("12 a");
		Assert.Equal(1, hero.keys);
		Assert.Null(GameObject.Find("keyGlobal"));
		Assert.Contains(Engine.screen, line => line.StartsWith("T'as ramassé une clé"));
		// At −5.2 the hero has crossed the gun's trigger at −4 and reached the axe's at −6.
		Game.Play("40 a");
		Assert.Equal("Main Camera", hero.gun.transform.parent.name);
		Assert.Equal("Main Camera", hero.Hache.transform.parent.name);
		// At −7.2 it touches the torch at −8, which stays in place.
		Game.Play("20 a");
		Assert.NotNull(GameObject.Find("torcheGlobale"));
		Assert.Contains(Engine.screen, line => line.Contains("4 mains"));
		Game.Play("wait 3");
		Assert.DoesNotContain(Engine.screen, line => line.Contains("4 mains"));
		Game.Play("a");
		Assert.Equal("GlobalHache", hero.Hache.transform.parent.name);
		Assert.True(hero.CollidersAxe.activeSelf);
	}

	[Fact]
	public void BulletsHurtTheMonsterUntilItIsGone()
	{
		Game.Level();
		// Going out and back returns the hero to the spawn's x, still facing the monster 12 steps
		// ahead. Each shot is one frame of mouse0, and the 25 frames of waiting let the bullets
		// arrive.
		Game.Play("32 a", "32 d", "mouse0", "", "mouse0", "", "wait 0.5");
		Assert.Equal(10, Game.Get<enemy>("monstre").life_monstre);
		Assert.Equal(0, Game.Count("bullet"));
		Game.Play("mouse0", "", "wait 0.5");
		Assert.Null(GameObject.Find("monstre"));
		Game.Play("mouse0", "wait 2.5");
		Assert.Equal(1, Game.Count("bullet"));
		Game.Play("wait 0.6");
		Assert.Equal(0, Game.Count("bullet"));
	}

	[Fact]
	public void SaveStoresTheHeroAndTheNextStartRestoresIt()
	{
		// There are no landing frames here, so the stats and the exact spawn position are checked
		// after a single frame.
		Game.Start("niveau1");
		Game.Play("");
		var hero = Game.Get<Personnage>("heros");
		Assert.Equal((100, 0, 1, 108.7878f, 93.29047f), (hero.vie_initiale, hero.keys, hero.lvl, Hero.position.x, Hero.position.z));
		// Loses 10 health and walks, then k asks whether to save and pauses the game.
		Game.Play("30", "t", "10 w", "k");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Screen.showCursor);
		Assert.False(Game.Get<rotationHorizontal>("Main Camera").enabled);
		Game.Play("click Non");
		Assert.False(File.Exists(PlayerPrefs.path));
		Assert.True(Game.Get<rotationHorizontal>("Main Camera").enabled);
		Assert.Equal((0.02f, false), (Time.fixedDeltaTime, Screen.showCursor));
		Game.Play("", "k", "click Oui");
		Assert.Contains("A ta place j'aurais pas sauvegardé..", Engine.screen);
		Assert.Equal((0.02f, false), (Time.fixedDeltaTime, Screen.showCursor));
		var saved = Hero.position;
		// Unlike Game.Start, Program.Start keeps the prefs file, so the new level restores the
		// saved health and position.
		Program.Start("niveau1");
		Game.Play("");
		Assert.Equal((90, saved.x, saved.z), (Game.Get<Personnage>("heros").vie_initiale, Hero.position.x, Hero.position.z));
	}
}

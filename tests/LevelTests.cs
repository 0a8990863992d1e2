/*
 * Scripted play tests for the first level: each test builds a fresh scene with Game.Level or
 * Game.Start, drives it through Game.Play input steps, then checks object fields, object counts or
 * text on Engine.screen. Tests share no state, because each one reloads its scene first.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void MeleeDamagesANearBlockAndLeavesAFarOne()
	{
		Game.Level();
		Game.Play("mx=36", "mouse0", "");
		// The block farther away keeps its full resistance of 5, so the first swing must not reach
		// it.
		Assert.Equal(5, Game.Get<objets>("bloc2").resistance);
		Game.Play("9 d", "mouse0");
		Assert.Equal(4, Game.Get<objets>("bloc").resistance);
		Assert.Equal(5, Game.Get<objets>("bloc2").resistance);
	}

	[Fact]
	public void Trigger1PlaysTheCinematicThenGivesControlBack()
	{
		Game.Level();
		Game.Play("52 d");
		Assert.True(GameObject.Find("CameraCinematic1").activeSelf);
		// While the cinematic camera is active, the hero object is not found.
		Assert.Null(GameObject.Find("heros"));
		Game.Play("wait 8.4");
		// Control comes back only after about 8.6 seconds in total, not at 8.4.
		Assert.Null(GameObject.Find("Main Camera"));
		Game.Play("wait 0.2");
		Assert.Null(GameObject.Find("CameraCinematic1"));
		Assert.NotNull(GameObject.Find("Main Camera"));
	}

	[Fact]
	public void GatheringNamesTheObjectInViewAndCountsItOnE()
	{
		Game.Level();
		Assert.Contains("Wood", Engine.screen);
		Game.Play("e", "");
		Assert.Equal(1, Game.Get<inventory>("heros").nbWood);
		Assert.Null(GameObject.Find("Wood"));
		Assert.Contains("Rock", Engine.screen);
	}

	[Fact]
	public void CraftingSpendsOneResourceForAnItemAhead()
	{
		Game.Level();
		Game.Play("e", "", "i");
		Assert.Contains("Inventaire", Engine.screen);
		Game.Play("click Rock");
		// With only wood gathered, clicking Rock spawns nothing.
		Assert.Equal(0, Game.Count("Rock craft"));
		Game.Play("click Wood");
		Assert.Equal(0, Game.Get<inventory>("heros").nbWood);
		// The crafted wood is placed 2 units ahead of the hero on z, compared to 3 decimal places.
		Assert.Equal(GameObject.Find("heros").transform.position.z + 2, GameObject.Find("Wood craft").transform.position.z, 3);
		Game.Play("i", "");
		Assert.DoesNotContain("Inventaire", Engine.screen);
	}

	[Fact]
	public void PMakesOnePlankOnceALogIsCollected()
	{
		Game.Level();
		Game.Play("set heros logCollected true", "");
		Assert.Contains("Press P to craft your plank", Engine.screen);
		Game.Play("p", "p");
		Assert.Equal(1, Game.Count("plank"));
		Assert.DoesNotContain("Press P to craft your plank", Engine.screen);
	}

	[Fact]
	public void TheAxeFellsATreeWithinReach()
	{
		Game.Level();
		var tree = Game.Get<TreeController>("arbre");
		Game.Play("mx=18", "mouse0", "");
		Assert.Equal(3, tree.treeHealth);
		Game.Play("mx=-18", "52 a", "mx=18", "mouse0", "");
		Assert.Equal(2, tree.treeHealth);
		// After stepping back, the swing no longer reaches the tree, so its health stays at 2.
		Game.Play("30 s", "mouse0", "");
		Assert.Equal(2, tree.treeHealth);
		// Two more hits take health from 2 to 0, and the tree object is removed.
		Game.Play("30 w", "mouse0", "", "mouse0", "", "");
		Assert.Null(GameObject.Find("arbre"));
	}

	[Fact]
	public void AxeSwingsWearABlockDown()
	{
		Game.Level();
		var bloc = Game.Get<objets>("bloc");
		Game.Play("52 a", "52 d", "mouse0", "wait 1", "mx=36", "");
		Assert.Equal(5, bloc.resistance);
		Game.Play("mouse0", "");
		Assert.Equal(4, bloc.resistance);
		// Each hit that lands leaves one particle object.
		Assert.Equal(1, Game.Count("particle"));
		Game.Play("wait 1", "set bloc resistance 1", "mouse0", "", "");
		Assert.Null(GameObject.Find("bloc"));
	}

	[Fact]
	public void RainFallsWhileTheHeroIsInItsZone()
	{
		Game.Level();
		Game.Play("85 s");
		Assert.Equal(1, Game.Count("drops"));
		Game.Play("30 s");
		Assert.Equal(0, Game.Count("drops"));
		GameObject.Find("bloc2").transform.position = GameObject.Find("pluie").transform.position;
		Game.Play("");
		// A block moved into the rain zone starts no drops, so only the hero triggers the rain.
		Assert.Equal(0, Game.Count("drops"));
	}

	[Fact]
	public void TheDoorTurnsAQuarterTurnInThreeSeconds()
	{
		Game.Level();
		var door = GameObject.Find("porte").transform;
		Game.Play("set porte can_turn true", "wait 1");
		// A forward.x of -0.5 is sin 30°, so the door turns about 30 degrees per second; 90
		// degrees then takes 3 seconds, after which forward.x is -1 and can_turn is false.
		Assert.Equal(-0.5f, door.forward.x, 2);
		Game.Play("wait 3");
		Assert.Equal(-1, door.forward.x, 2);
		Assert.False(Game.Get<Porte>("porte").can_turn);
	}

	[Fact]
	public void PropsSpin()
	{
		Game.Start("niveau1");
		Game.Play("wait 1");
		Assert.Equal(-0.087f, GameObject.Find("moulin").transform.TransformDirection(Vector3.up).x, 3);
		Assert.Equal(-0.866f, GameObject.Find("toupie").transform.forward.z, 3);
	}

	[Fact]
	public void WaveVerticesMoveOntoTheShore()
	{
		Game.Start("niveau1");
		Game.Play("");
		var vertices = Game.Get<MeshFilter>("vague").mesh.vertices;
		// Vector3.ToString rounds to two decimals, so 9.67 is a rounded value.
		Assert.Equal("(0.00, 1.00, 9.67)", vertices[0].ToString());
		Assert.Equal(Vector3.zero, vertices[1]);
	}
}

using UnityEngine;
using Xunit;

public class LevelTests
{
	[Fact]
	public void MeleeDamagesANearBlockAndLeavesAFarOne()
	{
		Game.Level();
		Game.Play("mx=36", "mouse0", "");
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
		Assert.Null(GameObject.Find("heros"));
		Game.Play("wait 8.4");
		Assert.Null(GameObject.Find("Main Camera"));
		Game.Play("wait 0.2");
		Assert.Null(GameObject.Find("CameraCinematic1"));
		Assert.NotNull(GameObject.Find("Main Camera"));
	}
}

/*
 * Tests for the main menu and the pause menu: hovering changes text colour, clicks load scenes,
 * and a quit request sets Engine.quit. The pause menu stops time by setting timeScale to 0.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuHighlightsEntriesAndItsEntriesPlayOrQuit()
	{
		Game.Start("menu");
		Game.Play("over Jouer");
		Assert.Equal(Color.red, Game.Get<GUIText>("Jouer").color);
		Game.Play("over Options", "mouse0");
		Assert.Equal(Color.white, Game.Get<GUIText>("Jouer").color);
		Assert.NotNull(GameObject.Find("Options"));
		Game.Play("over Jouer", "mouse0");
		Assert.NotNull(GameObject.Find("heros"));
		Game.Start("menu");
		Game.Play("over Quitter", "mouse0");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PauseMenuFreezesTimeAndResumesOrLeaves()
	{
		Game.Level();
		// During play the cursor is hidden and locked.
		Assert.False(Screen.showCursor);
		Assert.True(Screen.lockCursor);
		Game.Play("escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("MENU", Engine.screen);
		Game.Play("click Reprendre", "");
		Assert.Equal(1, Time.timeScale);
		// Main menu leaves the level, and the Jouer entry shows the menu is loaded.
		Game.Play("escape", "click Menu Principal");
		Assert.NotNull(GameObject.Find("Jouer"));
		Game.Level();
		Game.Play("escape", "click Quitter");
		Assert.True(Engine.quit);
	}
}

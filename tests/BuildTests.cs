/*
 * Tests of how the game starts up: each test calls the base class's Start, which builds the scene
 * and runs one frame, and then inspects what is open. Open panels are read back through
 * FindObjectsOfType<BasePanel>. Further frames are run with the same frame length the commands
 * use. Restart ends the world, which drops the in-memory PlayerPrefs, so anything that survives it
 * must have been written to disk.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class BuildTests : GameTest
{
	/// <summary>
	/// Destroys are only queued until the end of a World.Frame, so a closed panel still counts as
	/// open until one of these frames has run.
	/// </summary>
	static void Frame()
	{
		World.Frame(Commands.FrameTime);
	}

	/// <summary>
	/// The asserts compare these arrays in the order FindObjectsOfType returns them, so [MainMenu,
	/// RateUs] also checks that order.
	/// </summary>
	static GameState[] OpenPanels()
	{
		return System.Array.ConvertAll(Object.FindObjectsOfType<BasePanel>(), panel => panel.gameState);
	}

	[Fact]
	public void FullPanelsCloseWhatTheyCoverAndPopupsLeaveIt()
	{
		Start();
		GameNavigationController navigation = GameNavigationController.Instance;
		MainMenuPanel menu = Object.FindObjectOfType<MainMenuPanel>();

		navigation.PushPanel(GameState.RateUs);
		Frame();
		Assert.Equal(new[] { GameState.MainMenu, GameState.RateUs }, OpenPanels());
		// RateUs opens over the menu without going onto the navigation stack, so the top of the
		// stack is still MainMenu.
		Assert.Equal(GameState.MainMenu, navigation.NavigationStackPeek());
		navigation.PopMenu();
		Frame();
		// Unity's Object converts to false once it is destroyed, so this checks that closing the
		// popup left the original menu alive.
		Assert.True(menu);
		Assert.Equal(new[] { GameState.MainMenu }, OpenPanels());

		navigation.PushPanel(GameState.SelectionScene);
		navigation.PushPanel(GameState.DishWashing);
		Frame();
		Assert.False(menu);
		Assert.Equal(new[] { GameState.DishWashing }, OpenPanels());
		Assert.Equal(GameState.SelectionScene, navigation.NavigationStackPeek());
		navigation.PopMenu();
		Frame();
		Assert.Equal(new[] { GameState.SelectionScene }, OpenPanels());

		navigation.PushPanel(GameState.KitchenCleanup);
		navigation.PushPanel(GameState.FinalScreen);
		// Jumping back to MainMenu makes a new MainMenuPanel rather than reusing the destroyed
		// one, as the last assert checks.
		navigation.PopMenuToState(GameState.MainMenu);
		Frame();
		Assert.Equal(new[] { GameState.MainMenu }, OpenPanels());
		Assert.False(Object.FindObjectOfType<MainMenuPanel>() == menu);
	}

	[Fact]
	public void AnUnlockIsReadBackFromTheSavedFile()
	{
		Start();
		Game.soapDictionary["2"].isLocked = false;
		PlayerPrefs.Save();
		// Restart forgets the PlayerPrefs that were only in memory, so the unlock must come from
		// the file written by Save; soap "1" was never changed and stays locked.
		Restart();
		Assert.False(Game.soapDictionary["2"].isLocked);
		Assert.True(Game.soapDictionary["1"].isLocked);
	}

	[Fact]
	public void AwakeLoadsEveryDictionaryWithOnlyItsFirstToolFree()
	{
		Start();
		foreach (Dictionary<string, BaseItem> tools in new[] { Game.sprayDictionary, Game.kitchenSpongeDictionary, Game.kitchenMopDictionary,
			Game.soapDictionary, Game.spongeDictionary2, Game.towelDictionary })
		{
			Assert.Equal(new[] { "0", "1", "2" }, tools.Keys);
			Assert.Equal(new[] { false, true, true }, new[] { tools["0"].isLocked, tools["1"].isLocked, tools["2"].isLocked });
		}
		// Levels have the opposite pattern from tools: level "0" (Kitchen Cleanup) starts locked
		// and level "1" is free.
		Assert.True(Game.selectionDictionary["0"].isLocked);
		Assert.False(Game.selectionDictionary["1"].isLocked);
	}

	[Fact]
	public void TheFirstFrameShowsTheMainMenuWithItsMusic()
	{
		Start();
		Assert.Equal(new[] { GameState.MainMenu }, OpenPanels());
		Assert.NotNull(Game.towelDictionary);
		AudioSource music = Singleton<SoundManager>.Instance.GetComponent<AudioSource>();
		Assert.Equal("menuBGSound", music.clip.name);
		Assert.True(music.isPlaying);
	}
}

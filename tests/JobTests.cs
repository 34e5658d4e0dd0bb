using System.IO;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class JobTests : GameTest
{
	[Fact]
	public void KitchenCleanupPlaysToTheFinalScreen()
	{
		Start();
		OpenKitchen();
		ClearTrash();
		Rearrange();
		// Each call picks the tool's free style, then drags the brush over dirt objects Cup0 to
		// Cup3 (or Dirt0 to Dirt4 for the mop). Spray and sponge touches last 110 frames each, and
		// mop touches last 210 frames.
		Wipe("Spray", "Spray/Nozzle", "Cup", 4, 110);
		Wipe("Sponge", "Sponge", "Cup", 4, 110);
		Wipe("Mop", "Mop/Brush", "Dirt", 5, 210);
		// The Next button is shown only after all three wipe stages are finished.
		Assert.True(Shows("KitchenCleanup/NextButton"));
		Run("call KitchenCleanup NextButtonPressed");
		Assert.True(Shows("FinalScreen/KitchenCleanupDone"));
		Assert.False(Shows("FinalScreen/DishWashingDone"));
	}

	[Fact]
	public void DishWashingPlaysToTheFinalScreen()
	{
		Start();
		OpenDishWashing();
		for (int dish = 0; dish < 4; dish++)
		{
			// The Next button stays hidden until the fourth dish (index 3) has gone through the
			// whole tap, soap, sponge, rinse, towel and tub sequence.
			Assert.False(Shows("DishWashing/NextButton"));
			WashDish(dish);
		}
		Run("call DishWashing NextButtonPressed");
		Assert.True(Shows("FinalScreen/DishWashingDone"));
		Assert.False(Shows("FinalScreen/KitchenCleanupDone"));
	}

	[Theory]
	[InlineData("KitchenCleanup", "Spray", "Spray", "spray1", "Green Spray")]
	[InlineData("KitchenCleanup", "Sponge", "Sponge", "sponge3", "Green Sponge")]
	[InlineData("KitchenCleanup", "Mop", "Mop", "mop1", "Blue Mop")]
	[InlineData("DishWashing", "Soap", "Spray2", "soapTexture1", "Mint Soap")]
	[InlineData("DishWashing", "Sponge", "Sponge2", "spongeTexture1", "Square Sponge")]
	[InlineData("DishWashing", "Towel", "Towel", "towelTexture1", "Dotted Towel")]
	public void AFreeStyleDressesTheToolAndALockedOneAsksForAVideo(string level, string tool, string toolObject, string texture, string lockedName)
	{
		Start();
		if (level == "KitchenCleanup")
		{
			OpenKitchen();
		}
		else
		{
			OpenDishWashing();
		}
		// For the first data row this builds "call KitchenCleanup OnSprayButtonPressed
		// KitchenCleanup/SprayGrid/0". Grid cell 0 is the free style; cell 1 below is locked.
		Run("call " + level + " On" + tool + "ButtonPressed " + level + "/" + tool + "Grid/0");
		Assert.True(Shows(level + "/" + toolObject));
		// The free style puts its texture on the tool object, for example "spray1" for the spray.
		Assert.Equal(texture, Get<UITexture>(level + "/" + toolObject).mainTexture.name);
		Run("call " + level + " On" + tool + "ButtonPressed " + level + "/" + tool + "Grid/1");
		// A locked style does not dress the tool. Instead it opens WatchVideoPopUp naming that
		// style.
		Assert.Equal(lockedName, Get<UILabel>("WatchVideoPopUp/Name").text);
	}

	[Fact]
	public void TheFinalScreenLeadsOnByTheKitchenLock()
	{
		Start();
		OpenDishWashing();
		Run("call DishWashing NextButtonPressed");
		// Kitchen Cleanup (level "0") is still locked, so the final screen offers the unlock
		// button instead of Next.
		Assert.True(Shows("UnlockNextLevelButton"));
		Assert.False(Shows("NextLevelButton"));
		Run("call FinalScreen UnlcokNextLEvel");
		Assert.Equal("Kitchen Cleanup", Get<UILabel>("WatchVideoPopUp/Name").text);
		Run("call WatchVideoPopUp OnCloseButtonClicked");

		DishWashingPanel played = Object.FindObjectOfType<DishWashingPanel>();
		Run("call FinalScreen ReplayButtonPressed");
		Assert.True(IsOpen(GameState.DishWashing));
		// Replay closes the played DishWashing panel, so this old instance is destroyed and a new
		// DishWashing panel is open.
		Assert.False(played);

		// Unlocking the kitchen level here makes the final screen show NextLevelButton once
		// sharing is done.
		Game.selectionDictionary["0"].isLocked = false;
		Run("call DishWashing NextButtonPressed", "call FinalScreen OnclickShare");
		Assert.True(Shows("ShareLogo"));
		Assert.False(Shows("FinalScreen/Buttons"));
		Run("wait 1.1");
		// The share logo and the hidden buttons last less than 1.1 s.
		Assert.False(Shows("ShareLogo"));
		Assert.True(Shows("NextLevelButton"));
		string shared = Path.Combine(dataPath, "Kitchen Cleanup.png");
		// The saved file starts with the PNG signature bytes, so the share writes a real PNG image
		// named after the game.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(shared)[..4]);
		Assert.Contains("Share: Kitchen Cleanup | Hey, Checkout this awesome Kitchen Cleanup game", Output);
		// The shared image's full path appears in the text printed by the share.
		Assert.Contains(shared, Output);

		Run("call FinalScreen OnMoreGamesButtonClicked");
		Assert.Contains("Chartboost: more apps at Default", Output);
		Run("call FinalScreen NextLevelButton");
		Assert.True(IsOpen(GameState.SelectionScene));
		Run("call SelectionScene OnSelectionButtonClicked Levels/1", "call DishWashing NextButtonPressed", "call FinalScreen HomeButtonPressed");
		Assert.True(IsOpen(GameState.MainMenu));
		Assert.False(IsOpen(GameState.FinalScreen));
	}

	[Fact]
	public void SettingsInALevel()
	{
		Start();
		OpenDishWashing();
		Run("click DishWashing/Settings", "wait 1.1");
		// The first click slides the settings' HomeButton to y = -100 within 1.1 s; the second
		// click brings it back to 0.
		Assert.Equal(-100f, Find("DishWashing/Settings/HomeButton").transform.localPosition.y);
		Run("click DishWashing/Settings", "wait 1.1");
		Assert.Equal(0f, Find("DishWashing/Settings/HomeButton").transform.localPosition.y);

		Run("call DishWashing/Settings SoundButtonPressed");
		// The sound button switches AudioListener.volume between 0 and 1, and its texture between
		// musicOff and musicOn.
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("musicOff", Get<UITexture>("DishWashing/Settings/SoundButton").mainTexture.name);
		Run("call DishWashing/Settings SoundButtonPressed");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("musicOn", Get<UITexture>("DishWashing/Settings/SoundButton").mainTexture.name);

		Run("call DishWashing/Settings ReplayButtonPressed");
		Assert.True(IsOpen(GameState.SelectionScene));
		Assert.False(IsOpen(GameState.DishWashing));
		Run("call SelectionScene OnSelectionButtonClicked Levels/1", "call DishWashing/Settings HomeButtonPressed");
		Assert.True(IsOpen(GameState.MainMenu));
		Assert.False(IsOpen(GameState.DishWashing));
	}

	[Fact]
	public void TheCameraTakesAScreenshotWithTheLogosAndWithoutButtons()
	{
		Start();
		OpenDishWashing();
		Run("call DishWashing NextButtonPressed", "click CameraButton");
		Assert.True(Shows("CameraFlash") && Shows("StudioLogo") && Shows("GameLogo"));
		Assert.False(Shows("FinalScreen/Buttons"));
		Run("wait 0.3");
		// The flash is gone by 0.3 s, and by then exactly one "Kitchen Cleanup *.png" screenshot
		// has been written.
		Assert.False(Shows("CameraFlash"));
		Assert.Single(Directory.GetFiles(dataPath, "Kitchen Cleanup *.png"));
		Assert.True(Shows("StudioLogo"));
		Run("wait 0.1");
		// The logos stay on until shortly after the capture; by 0.4 s they are hidden and the
		// buttons are back, still showing the unlock button because the level is locked.
		Assert.False(Shows("StudioLogo") || Shows("GameLogo"));
		Assert.True(Shows("FinalScreen/Buttons") && Shows("UnlockNextLevelButton"));
		Assert.False(Shows("NextLevelButton"));
	}

	[Fact]
	public void RateUsMailsForThreeStarsOrFewerAndOpensTheStoreForMore()
	{
		Start();
		Run("call MainMenu RateUsButtonPressed", "call RateUs btnStarClicked Stars/3");
		Assert.Equal(new[] { "fullStar", "fullStar", "fullStar", "emptyStar", "emptyStar" },
			System.Array.ConvertAll(new[] { "1", "2", "3", "4", "5" }, star => Get<UITexture>("Stars/" + star).mainTexture.name));
		Run("call RateUs btnRate");
		Assert.False(IsOpen(GameState.RateUs));
		// A rating of 3 stars or fewer opens a prefilled mail about what to improve.
		Assert.Contains("OpenURL: mailto:feedback@studio.example?subject=Deficiencies%20in%20Kitchen%20Cleanup&body=Hello!%20Following%20is%20what"
			+ "%20I%20think%20can%20improve%20the%20game%20Kitchen%20Cleanup%0A%0ASent%20from%20Android", Output);

		Run("call MainMenu RateUsButtonPressed", "call RateUs btnStarClicked Stars/4", "call RateUs btnRate");
		// A rating of 4 stars opens the store page.
		Assert.Contains("OpenURL: market://details?id=com.example.kitchencleanup", Output);

		Run("call MainMenu RateUsButtonPressed", "call RateUs btnNotNow");
		Assert.False(IsOpen(GameState.RateUs));
		// Split gives one more part than there are matches, so 2 means exactly two OpenURL calls
		// were made and "Not now" opened nothing.
		Assert.Equal(2, Output.Split("OpenURL").Length - 1);
	}

	[Fact]
	public void TheMainMenuButtons()
	{
		Start();
		Run("call MainMenu StoreButton");
		Assert.True(IsOpen(GameState.Store));
		Run("call Store OnCloseButtonClicked", "call MainMenu OnPrivacyPolicyButtonClicked");
		Assert.False(IsOpen(GameState.Store));
		Assert.True(IsOpen(GameState.PrivacyPolicy));
		Run("call PrivacyPolicy OKButtonPressed", "call MainMenu DailybonusButton");
		Assert.False(IsOpen(GameState.PrivacyPolicy));
		Assert.True(IsOpen(GameState.dailyBonusPopup));
		Run("call dailyBonusPopup OnCloseButtonClicked", "call MainMenu RateUsButtonPressed");
		Assert.False(IsOpen(GameState.dailyBonusPopup));
		Assert.True(IsOpen(GameState.RateUs));
		Run("call RateUs btnNotNow");

		Run("call MainMenu SoundOnButtonPressed");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Shows("SoundOff") && !Shows("SoundOn"));
		Run("call MainMenu SoundOnButtonPressed");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shows("SoundOn") && !Shows("SoundOff"));

		Run("call MainMenu OnMoreGamesButtonClicked");
		Assert.Contains("Chartboost: more apps at Default", Output);
		Run("call MainMenu PlayButtonPressed");
		Assert.True(IsOpen(GameState.SelectionScene));
		Assert.False(IsOpen(GameState.MainMenu));
	}

	[Fact]
	public void TheSelectionScreenOpensFreeLevelsAndOffersLockedOnes()
	{
		Start();
		Run("call MainMenu PlayButtonPressed");
		// The Lock icon is shown on locked level 0 and hidden on free level 1.
		Assert.True(Shows("Levels/0/Lock"));
		Assert.False(Shows("Levels/1/Lock"));
		Run("call SelectionScene OnSelectionButtonClicked Levels/0");
		Assert.Equal("Kitchen Cleanup", Get<UILabel>("WatchVideoPopUp/Name").text);
		Run("call WatchVideoPopUp OnCloseButtonClicked", "call SelectionScene OnSelectionButtonClicked Levels/1");
		Assert.True(IsOpen(GameState.DishWashing));

		Run("call DishWashing/Settings ReplayButtonPressed", "call SelectionScene CleanupDelay", "wait 1.3");
		// CleanupDelay opens the kitchen level after a delay of between 1.3 s and 1.6 s.
		Assert.False(IsOpen(GameState.KitchenCleanup));
		Run("wait 0.3");
		Assert.True(IsOpen(GameState.KitchenCleanup));
		Run("call KitchenCleanup/Settings ReplayButtonPressed", "call SelectionScene WashingDelay", "wait 1.6");
		Assert.True(IsOpen(GameState.DishWashing));
	}

	[Fact]
	public void PauseHoldsInvokeDelaysUntilUnpaused()
	{
		Start();
		Run("call MainMenu PlayButtonPressed");
		Game.PauseGame();
		// World's clock advances by the frame time multiplied by Time.timeScale, and Invoke is due
		// against that clock. The test expects the 3 s waited while paused not to count, so
		// DishWashing opens only within 1.6 s after UnPauseGame.
		Run("call SelectionScene WashingDelay", "wait 3");
		Assert.False(IsOpen(GameState.DishWashing));
		Game.UnPauseGame();
		Run("wait 1.6");
		Assert.True(IsOpen(GameState.DishWashing));
	}
}

using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class DailyBonusTests : GameTest
{
	[Fact]
	public void TheFirstStartSavesTheTimeAndUnlocksNothing()
	{
		Start();
		Assert.NotEqual("", PlayerPrefs.GetString("GameLastOpened"));
		// The reminder uses id 2221 and is set for 86400 s, which is 24 hours.
		Assert.Contains("Notification 2221 in 86400 s: Congratulations: You have just unlocked Green Spray.", Output);
		Run("wait 3");
		Assert.False(IsOpen(GameState.Congratulations));
		Assert.True(Game.sprayDictionary["1"].isLocked);
	}

	[Fact]
	public void EachDayUnlocksTheNextLockedItem()
	{
		Start();
		foreach (string item in new[] { "Green Spray", "Pink Spray" })
		{
			PlayerPrefs.SetString("GameLastOpened", DateTime.Now.AddHours(-25).ToString());
			PlayerPrefs.Save();
			Restart();
			// The Congratulations panel must not be open at 1.8 s and must be showing the item by
			// 2.1 s after the restart.
			Run("wait 1.8");
			Assert.False(IsOpen(GameState.Congratulations));
			Run("wait 0.3");
			Assert.Equal(item, Get<UILabel>("Congratulations/Name").text);
		}
		Assert.False(Game.sprayDictionary["2"].isLocked);
		Assert.True(Game.kitchenSpongeDictionary["1"].isLocked);
		// There are three reminders: one from the first start and one from each of the two
		// restarts.
		Assert.Equal(3, Regex.Matches(Output, "Notification 2221 in 86400 s").Count);
	}

	[Fact]
	public void TheLastDailyItemIsUnlockedOnce()
	{
		Start();
		// Every daily item except towel "2" is unlocked here, so the next new day has only that
		// item left to give.
		foreach (BaseItem item in new[] { Game.sprayDictionary["1"], Game.sprayDictionary["2"], Game.kitchenSpongeDictionary["1"],
			Game.kitchenSpongeDictionary["2"], Game.kitchenMopDictionary["1"], Game.kitchenMopDictionary["2"], Game.soapDictionary["1"],
			Game.soapDictionary["2"], Game.spongeDictionary2["1"], Game.spongeDictionary2["2"], Game.towelDictionary["1"] })
		{
			item.isLocked = false;
		}
		PlayerPrefs.SetString("GameLastOpened", DateTime.Now.AddHours(-25).ToString());
		PlayerPrefs.Save();
		Restart();
		Run("wait 2.1");
		Assert.Equal("Checked Towel", Get<UILabel>("Congratulations/Name").text);
		Assert.False(Game.towelDictionary["2"].isLocked);
	}

	[Fact]
	public void TheSurpriseBoxOffersTheLockedLevel()
	{
		Start();
		// On the first start the box is still hidden at 24.5 s and shown by 25.5 s.
		Run("wait 24.5");
		Assert.False(Shows("MainMenu/SurprizeBox"));
		Run("wait 1");
		Assert.True(Shows("MainMenu/SurprizeBox"));

		Restart();
		// After a restart, with the saved data kept, the box is expected to show within 10.5 s.
		Run("wait 10.5");
		Assert.True(Shows("MainMenu/SurprizeBox"));
		Run("call SurprizeBox OnSurprizeBoxClicked");
		Assert.Equal("Kitchen Cleanup", Get<UILabel>("WatchVideoPopUp/Name").text);
		Run("call WatchVideoPopUp OnWatchButtonClicked");
		// Watching the offered video unlocks level "0" and hides the box.
		Assert.False(Game.selectionDictionary["0"].isLocked);
		Assert.False(Shows("MainMenu/SurprizeBox"));
	}

	[Fact]
	public void WithEveryLevelFreeTheSurpriseBoxNeverAppears()
	{
		Start();
		Game.selectionDictionary["0"].isLocked = false;
		PlayerPrefs.Save();
		Restart();
		Run("wait 60");
		Assert.False(Shows("MainMenu/SurprizeBox"));
	}
}

/*
 * Checks how single items unlock. Pressing a locked soap opens the video popup with that item's
 * name and image. Watching the video unlocks only that soap, and the result lasts across a
 * restart. Closing the popup unlocks nothing, and the store's first category unlocks the kitchen
 * level.
 */
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

public class UnlockTests : GameTest
{
	[Fact]
	public void AWatchedVideoUnlocksTheLockedSoap()
	{
		Start();
		OpenDishWashing();
		// The last argument names the grid cell pressed, and the unlocked item is looked up by its
		// key "1".
		Run("call DishWashing OnSoapButtonPressed SoapGrid/1");
		Assert.True(IsOpen(GameState.WatchVideoPopUp));
		Assert.Equal("Mint Soap", Get<UILabel>("WatchVideoPopUp/Name").text);
		Assert.Equal("soap2", Get<UITexture>("WatchVideoPopUp/Image").mainTexture.name);

		Run("call WatchVideoPopUp OnWatchButtonClicked");
		Assert.False(IsOpen(GameState.WatchVideoPopUp));
		Assert.Equal("Mint Soap", Get<UILabel>("Congratulations/Name").text);
		Assert.False(Shows("SoapGrid/1/Lock"));
		// The neighbouring soap keeps its lock, so the unlock reaches only the chosen cell.
		Assert.True(Shows("SoapGrid/2/Lock"));
		// After 6.1 seconds the congratulations screen has closed and control returns to dish
		// washing.
		Run("wait 6.1");
		Assert.False(IsOpen(GameState.Congratulations));
		Assert.True(IsOpen(GameState.DishWashing));

		// Reloading checks the saved lock flags, not the ones held in the running scene.
		Restart();
		Assert.False(Game.soapDictionary["1"].isLocked);
		Assert.True(Game.soapDictionary["2"].isLocked);
	}

	[Fact]
	public void ClosingThePopupUnlocksNothing()
	{
		Start();
		OpenDishWashing();
		Run("call DishWashing OnTowelButtonPressed TowelGrid/2", "call WatchVideoPopUp OnCloseButtonClicked");
		Assert.False(IsOpen(GameState.WatchVideoPopUp));
		Assert.False(IsOpen(GameState.Congratulations));
		Assert.True(Game.towelDictionary["2"].isLocked);
	}

	[Fact]
	public void TheStoresFirstCategoryUnlocksTheKitchenLevel()
	{
		Start();
		Run("call MainMenu StoreButton", "call Store OnCategoryOneClicked");
		Assert.False(Game.selectionDictionary["0"].isLocked);
		Assert.Equal("Kitchen Cleanup", Get<UILabel>("Congratulations/Name").text);
		Run("wait 6.1", "call MainMenu StoreButton");
		// Once the level is unlocked, its category button is disabled on the next store visit.
		Assert.False(Get<UIButton>("Store/CategoryOneButton").isEnabled);
	}
}

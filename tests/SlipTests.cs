/*
 * Checks that state does not carry over between screens: a kitchen sponge unlocked through the
 * video popup must leave the dish-washing sponge with the same key locked, and the mute icon must
 * survive a trip home.
 */
using UnityEngine;
using Xunit;

public class SlipTests : GameTest
{
	[Fact]
	public void AKitchenSpongeUnlockLeavesTheDishSpongeLocked()
	{
		Start();
		OpenKitchen();
		Run("call KitchenCleanup OnSpongeButtonPressed SpongeGrid/1");
		Assert.Equal("Green Sponge", Get<UILabel>("WatchVideoPopUp/Name").text);
		Run("call WatchVideoPopUp OnWatchButtonClicked");
		// Both dictionaries use key "1", so only the kitchen entry may change.
		Assert.False(Game.kitchenSpongeDictionary["1"].isLocked);
		Assert.True(Game.spongeDictionary2["1"].isLocked);
		Assert.False(Shows("KitchenCleanup/SpongeGrid/1/Lock"));
		Assert.True(Shows("KitchenCleanup/SpongeGrid/2/Lock"));
	}

	[Fact]
	public void TheFirstMenuPressAfterComingBackMutedTurnsTheSoundOn()
	{
		Start();
		Run("call MainMenu SoundOnButtonPressed");
		OpenDishWashing();
		Run("call DishWashing/Settings HomeButtonPressed");
		Assert.True(Shows("MainMenu/SoundOff"));
		// The earlier press left SoundOff showing, so this press must turn sound back on at full
		// volume.
		Run("call MainMenu SoundOnButtonPressed");
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(Shows("MainMenu/SoundOn"));
	}
}

/*
 * Covers store purchases: restore and an unpaid unlock-everything must change nothing, while a
 * paid one unlocks every item, shows a timed congratulations screen and greys the buy button after
 * a restart.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using GameState = GameNavigationController.GameState;

public class StoreTests : GameTest
{
	/// <summary>
	/// Flattens all seven item dictionaries into one sequence so the checks below cover every
	/// category at once.
	/// </summary>
	IEnumerable<BaseItem> AllItems()
	{
		return new[] { Game.selectionDictionary, Game.sprayDictionary, Game.kitchenSpongeDictionary, Game.kitchenMopDictionary,
			Game.soapDictionary, Game.spongeDictionary2, Game.towelDictionary }.SelectMany(items => items.Values);
	}

	[Fact]
	public void UnpaidPurchaseAndRestoreChangeNothing()
	{
		Start();
		Run("call MainMenu StoreButton", "call Store OnRestoreButtonClicked", "call Store OnUnlockEverythingClicked");
		Assert.False(IsOpen(GameState.StoreCongratulations));
		// A fresh Start leaves 13 items locked, so any unlock would lower this count.
		Assert.Equal(13, AllItems().Count(item => item.isLocked));
		Run("call MainMenu StoreButton");
		Assert.True(Get<UIButton>("Store/BuyButton").isEnabled);
	}

	[Fact]
	public void APaidPurchaseUnlocksEverything()
	{
		Start();
		Billing.AnswerPaid();
		Run("call MainMenu StoreButton", "call Store OnUnlockEverythingClicked");
		Assert.DoesNotContain(AllItems(), item => item.isLocked);
		Assert.True(IsOpen(GameState.StoreCongratulations));
		// Waiting 6.1 seconds is long enough for the congratulations screen to close by itself.
		Run("wait 6.1");
		Assert.False(IsOpen(GameState.StoreCongratulations));

		// The restart shows that the purchase is kept rather than held only in memory.
		Restart();
		Run("call MainMenu StoreButton");
		Assert.False(Get<UIButton>("Store/BuyButton").isEnabled);
		Assert.Equal("buyButtonGreyed", Get<UITexture>("Store/BuyButton").mainTexture.name);
	}
}

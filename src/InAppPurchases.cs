/*
 * Unlocks game items and keeps the result. UnlockItem frees the single item held in itemToUnlock
 * after a rewarded video. purchaseEverything and RestorePurchases ask Billing about one product
 * and, on a yes, unlock every item of seven GameManager collections and set the saved flag that
 * EverythingUnlocked reads. Both paths save PlayerPrefs, push a congratulations panel and tell
 * every active BasePanel to refresh.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the item that a video or a purchase unlocks, and unlocks it.
/// </summary>
public class InAppPurchases : Singleton<InAppPurchases>
{
	const string UNLOCK_EVERYTHING_PRODUCT = Constants.GAME_BUNDLE_ID + ".unlockeverything";
	const string EVERYTHING_UNLOCKED = "EverythingUnlocked";

	public BaseItem itemToUnlock;
	public string itemToUnlockText;
	public Texture itemToUnlockTexture;

	public bool EverythingUnlocked
	{
		// No stored key gives 0, so this reads false until UnlockEverything stores 1.
		get { return PlayerPrefs.GetInt(EVERYTHING_UNLOCKED, 0) == 1; }
	}

	/// <summary>
	/// Called when the rewarded video has been watched to its end.
	/// </summary>
	public void UnlockItem()
	{
		// itemToUnlock must be set first; a null item throws here before anything is saved or
		// shown.
		itemToUnlock.isLocked = false;
		PlayerPrefs.Save();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Congratulations);
		UpdateOpenPanels();
		SurprizeBox surprizeBox = FindObjectOfType<SurprizeBox>();
		if (surprizeBox != null)
		{
			surprizeBox.RewardUser();
		}
	}

	public void purchaseEverything()
	{
		// On a false answer nothing changes and no panel is pushed.
		if (Billing.Purchase(UNLOCK_EVERYTHING_PRODUCT))
		{
			UnlockEverything();
		}
	}

	public void RestorePurchases()
	{
		if (Billing.Restore(UNLOCK_EVERYTHING_PRODUCT))
		{
			UnlockEverything();
		}
	}

	void UnlockEverything()
	{
		GameManager gameManager = Singleton<GameManager>.Instance;
		Dictionary<string, BaseItem>[] dictionaries = { gameManager.selectionDictionary, gameManager.sprayDictionary, gameManager.kitchenSpongeDictionary,
			gameManager.kitchenMopDictionary, gameManager.soapDictionary, gameManager.spongeDictionary2, gameManager.towelDictionary };
		foreach (Dictionary<string, BaseItem> dictionary in dictionaries)
		{
			foreach (BaseItem item in dictionary.Values)
			{
				item.isLocked = false;
			}
		}
		PlayerPrefs.SetInt(EVERYTHING_UNLOCKED, 1);
		PlayerPrefs.Save();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.StoreCongratulations);
		UpdateOpenPanels();
	}

	// The open panels drop the lock overlays of what was unlocked.
	void UpdateOpenPanels()
	{
		foreach (BasePanel panel in FindObjectsOfType<BasePanel>())
		{
			// Panels without an UpdateUIChanges method are skipped without a log.
			panel.gameObject.SendMessage("UpdateUIChanges", SendMessageOptions.DontRequireReceiver);
		}
	}
}

/*
 * Store panel. Start puts the selection entry keyed "0" into categoriesList, greys out the
 * watch-video button of each unlocked entry, and greys the buy button once everything is unlocked.
 * A category press closes the store and, for a locked entry, fills InAppPurchases' unlock fields
 * and shows an incentivized ad. Unlock-everything closes the store and starts the purchase.
 */
using UnityEngine;
using System.Collections.Generic;

public class StorePanel : BasePanel {

	public Texture[] itemsTextures;
	public UITexture[] watchVideoButtons;
	List<BaseItem> categoriesList;
	public UIButton buyButton;
	public Texture watchButtonGreyed;
	public Texture buyButtonGreyed;

	void Awake()
	{
		// Created in Awake so the list exists before Start fills it.
		categoriesList = new List<BaseItem>();
	}

	// Use this for initialization
	void Start () {
		GoogleAnalytics.LogScreenView ("StoreScreen");
		categoriesList.Add(Singleton<GameManager>.Instance.selectionDictionary ["0"]);
		// watchVideoButtons[i] pairs with categoriesList[i].
		for (int i=0; i<categoriesList.Count; i++) {
			if (categoriesList[i].isLocked==false){
				watchVideoButtons[i].mainTexture = watchButtonGreyed;
				watchVideoButtons[i].transform.GetComponent<UIButton>().isEnabled = false;
			}
		}
		// Checked only once in Start, so the buy button does not grey out while the store stays
		// open.
		if (Singleton<InAppPurchases>.Instance.EverythingUnlocked){
			buyButton.isEnabled = false;
			buyButton.transform.GetComponent<UITexture>().mainTexture = buyButtonGreyed;
		}
	}

	public void OnCategoryOneClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		// The store closes before the lock check, so it closes even when the category is already
		// unlocked.
		GameNavigationController.Instance.PopMenu ();
		if (categoriesList [0].isLocked == true) {
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Kitchen Cleanup";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[0];
			Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList[0];
			AdvertisementManager.Instance.ShowAd (eAdsLoop.INCENTIVIZED);
		}
	}
	
	/// <summary>
	/// Same flow as OnCategoryOneClicked, for list index 1 with its own label and texture.
	/// </summary>
	public void OnCategoryTwoClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
		if (categoriesList [1].isLocked == true) {
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Eggs Category";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[1];
			Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList[1];
			AdvertisementManager.Instance.ShowAd (eAdsLoop.INCENTIVIZED);
		}
	}
	
	public void OnCategoryThreeClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
		if (categoriesList [2].isLocked == true) {
			Singleton<InAppPurchases>.Instance.itemToUnlockText = "Bacons Category";
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = itemsTextures[2];
			Singleton<InAppPurchases>.Instance.itemToUnlock = categoriesList[2];
			AdvertisementManager.Instance.ShowAd (eAdsLoop.INCENTIVIZED);
		}
	}
	
	public void OnUnlockEverythingClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		
		GameNavigationController.Instance.PopMenu ();
		Singleton<InAppPurchases>.Instance.purchaseEverything ();
	}
	
	public void OnCloseButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
	}

	/// <summary>
	/// Restore leaves the store open, unlike the other buttons.
	/// </summary>
	public void OnRestoreButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		Singleton<InAppPurchases>.Instance.RestorePurchases ();
	}
}

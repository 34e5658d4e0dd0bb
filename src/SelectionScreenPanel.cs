/*
 * Level selection screen. Start hides lock overlays for unlocked levels, hides the banner,
 * requests an interstitial from the MAINMENU ad loop and logs the view. A level press either opens
 * that level's panel or passes the locked entry to InAppPurchases and opens the watch-video popup.
 * The Delay methods play a sound and navigate 1.5 seconds later.
 */
using UnityEngine;

public class SelectionScreenPanel : BasePanel {

	public GameObject[] selectionObjectsItems;
	bool settingsOut = false;
	private BaseItem itemToUnlock;
	public UITexture[] musicImages;
	// Use this for initialization
	void Start () 
	{
		InitializeSelectionArray ();
		AdvertisementManager.Instance.HideBannerAd ();
		ShowAd ();
		GoogleAnalytics.LogScreenView ("Selection Screen");
	}

	void ShowAd()
	{
		Debug.Log ("Selection Screen Interst");
		AdvertisementManager.Instance.ShowAd (eAdsLoop.MAINMENU);
	}

	/// <summary>
	/// The n-th dictionary key pairs with selectionObjectsItems[n]; child 0 of each element is the
	/// lock overlay.
	/// </summary>
	public void InitializeSelectionArray()
	{
		int selectionIndex = 0;
		foreach (string itemKey in Singleton<GameManager>.Instance.selectionDictionary.Keys) 
		{
			if (!Singleton<GameManager>.Instance.selectionDictionary[itemKey]. isLocked)
			{
				selectionObjectsItems[selectionIndex].transform.GetChild(0).gameObject.SetActive(false);
			}
			selectionIndex++;
		}
	}

	public void CleanupButtonPressed()

	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.KitchenCleanup);
	
		
	
	}

	public void WashingButtonPressed()
		
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DishWashing);		
	}
	
	/// <summary>
	/// The button name is the dictionary key: "0" opens KitchenCleanup, "1" opens DishWashing, and
	/// any other unlocked name does nothing.
	/// </summary>
	public void OnSelectionButtonClicked(GameObject selectionObj)
	{
		itemToUnlock = Singleton<GameManager>.Instance.selectionDictionary [selectionObj.name];
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		if (!Singleton<GameManager>.Instance.selectionDictionary[selectionObj. name].isLocked)
		{	
			if(selectionObj.name =="0")
			{
				GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.KitchenCleanup);
			}
			else
			{
				if(selectionObj.name =="1")
				{
					GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.DishWashing);	
				}
			}
		}
		else
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = itemToUnlock.itemName;
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = selectionObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}
	
	public void WashingDelay()
	{
		Singleton<SoundManager>.Instance.PlaySelectionSound ();
		// Invoke finds the method by its name string, so renaming WashingButtonPressed or
		// CleanupButtonPressed breaks the delay without a compile error.
		Invoke ("WashingButtonPressed", 1.5f);
	}

	public void CleanupDelay()
	{
		Singleton<SoundManager>.Instance.PlaySelectionSound ();
		Invoke ("CleanupButtonPressed", 1.5f);
	}

	/// <summary>
	/// Re-applies the overlay pass for levels unlocked while this screen is open.
	/// </summary>
	void UpdateUIChanges()
	{
		InitializeSelectionArray ();
		EmitShineParticles.Instance.EmitTheParticles ();
	}
}

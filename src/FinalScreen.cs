/*
 * Shows the end-of-level panel. Start chooses which completion object to display from
 * GameManager.finalScreenNum and which next-level button to offer from the lock state of
 * selectionDictionary["0"]. It then plays the celebration sound and an interstitial ad. Button
 * handlers go home, replay, open more apps, rate, share, or send the locked level to the
 * watch-video popup. Sharing swaps the offButton and onButton sets and restores them one second
 * later through a coroutine.
 */
using UnityEngine;
using System.Collections;


public class FinalScreen : BasePanel
{

    public GameObject kitchenCleanupObject;
    public GameObject dishWashingObject;
    public GameObject UIAnimationButton;
    public GameObject unlockNextLevelButton;
    public GameObject selectionObjectsItem;
    private BaseItem itemToUnlock;
    public Texture kitchenCleanupTexture;
    public GameObject[] offButton;
    public GameObject[] onButton;
	// Use this for initialization

    void Start()
    {
        AdvertisementManager.Instance.HideBannerAd();
        // The lock state of key "0" decides the button: the animation button when that level is
        // open, the unlock button when it is locked.
        if (!Singleton<GameManager>.Instance.selectionDictionary["0"].isLocked)
        {
            Debug.Log("found unlocked");
            UIAnimationButton.SetActive(true);
        }
        else
        {
            unlockNextLevelButton.SetActive(true);
            Debug.Log("found locked");
        }
        Singleton<SoundManager>.Instance.PlayCelebrationSound();
        ShowAd();
        GoogleAnalytics.LogScreenView("Final Screen");
    // A value of 1 shows the kitchen cleanup object and 2 shows the dish-washing object, the value
    // DishWashingPanel.NextButtonPressed sets. Any other value shows neither.
    if (Singleton<GameManager>.Instance.finalScreenNum == 1)
    {
        kitchenCleanupObject.SetActive(true);
    }
    else if (Singleton<GameManager>.Instance.finalScreenNum == 2)
    {
        dishWashingObject.SetActive(true);
    }
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void ShowAd()
    {
        Debug.Log("Final Screen Interst");
        AdvertisementManager.Instance.ShowAd(eAdsLoop.GAMEOVER);
    }
    public void HomeButtonPressed()
    {
		Singleton<SoundManager> .Instance.PlayButtonClickSound();
        GameNavigationController.Instance.PopMenuToState( GameNavigationController.GameState.MainMenu );
    }

    public void ReplayButtonPressed()
    {
		Singleton<SoundManager> .Instance.PlayButtonClickSound();
        // Pops the menu back to whatever state NavigationStackPeek reports.
        GameNavigationController.Instance.PopMenuToState( GameNavigationController.Instance.NavigationStackPeek() );
    }

    public void OnMoreGamesButtonClicked()
    {
		Singleton<SoundManager> .Instance.PlayButtonClickSound();
        Singleton<GameManager>.Instance.ShowMoreApps();
    }

	public void NextLevelButton()
	{
		Singleton<SoundManager> .Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PushPanel( GameNavigationController.GameState.SelectionScene);
	}
	public void UnlcokNextLEvel()
	{
		Singleton<SoundManager> .Instance.PlayButtonClickSound();
		itemToUnlock = Singleton<GameManager>.Instance.selectionDictionary["0"];
		Singleton<InAppPurchases>.Instance.itemToUnlock = itemToUnlock;
		// The popup text is fixed here rather than taken from the item's itemName.
		Singleton<InAppPurchases>.Instance.itemToUnlockText = "Kitchen Cleanup";
		Singleton<InAppPurchases>.Instance.itemToUnlockTexture = kitchenCleanupTexture;
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.WatchVideoPopUp);
	}

	public void OnclickShare()
	{
		Singleton<SoundManager> .Instance.PlayButtonClickSound();
		// The off set is hidden and the on set is shown while the share runs; DeActivePanels
		// undoes this.
		foreach (GameObject offButtonObject in offButton) {
			offButtonObject.SetActive(false);
		}
		foreach (GameObject onButtonObject in onButton) {
			onButtonObject.SetActive(true);
		}
		Singleton<NativeShareTest>.Instance.OnShare();
		StartCoroutine(DeActivePanels(1.0f));
	}
	/// <summary>
	/// After Duration seconds this restores both button sets and checks the level lock again.
	/// Unlike Start, it also hides the unlock button when the level is open.
	/// </summary>
	IEnumerator DeActivePanels(float Duration){
		yield return new WaitForSeconds(Duration);
		foreach (GameObject offButtonObject in offButton) {
			offButtonObject.SetActive(true);
		}
		foreach (GameObject onButtonObject in onButton) {
			onButtonObject.SetActive(false);
		}

		if (!Singleton<GameManager>.Instance.selectionDictionary["0"].isLocked)
		{
			Debug.Log("found unlocked");
			UIAnimationButton.SetActive(true);
			unlockNextLevelButton.SetActive(false);
		}
		else
		{
			unlockNextLevelButton.SetActive(true);
			Debug.Log("found locked");
		}
	}
	public void RateUsButton()
	{
		Singleton<SoundManager> .Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.RateUs);
	}
}

/*
 * Main menu panel. Start matches the sound icons and toggle flag to AudioListener.volume, hides
 * the banner ad and logs the screen view, and each button plays a click and pushes a panel through
 * GameNavigationController. The sound button switches the global volume between 0 and 1.
 */
using UnityEngine;

public class MainMenuPanel : BasePanel {

	public GameObject soundOn;
	public GameObject soundOff;
	/// <summary>
	/// true means sound is on. Start sets it from the volume, so the first press after coming back
	/// muted turns the sound on.
	/// </summary>
	private bool isPressed = true;

	// Use this for initialization
	void Start () {

		isPressed = AudioListener.volume != 0;
		if (AudioListener.volume == 0) 
		{
			soundOff.SetActive(true);
			soundOn.SetActive(false);	
		}
		else
		{
			soundOff.SetActive(false);
			soundOn.SetActive(true);
		}
		AdvertisementManager.Instance.HideBannerAd ();
		GoogleAnalytics.LogScreenView ("Main Menu Screen");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SelectionScene);
	}

	/// <summary>
	/// Muting plays no click. Unmuting sets the volume to 1 before the click, so the click can be
	/// heard. The volume goes back to 1, not to any earlier level.
	/// </summary>
	public void SoundOnButtonPressed()
	{
		if (isPressed) 
		{
			AudioListener.volume = 0;
			soundOff.SetActive(true);
			soundOn.SetActive(false);
			isPressed = false;
		}
		else
		{
			AudioListener.volume = 1;
			Singleton<SoundManager>.Instance.PlayButtonClickSound ();
			soundOn.SetActive(true);
			soundOff.SetActive(false);
			isPressed = true;
		}
	}

	public void OnMoreGamesButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		// Navigation stays where it is; GameManager handles the more-apps display.
		Singleton<GameManager>.Instance.ShowMoreApps ();
	}
	
	public void RateUsButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.RateUs);
	}

	public void OnPrivacyPolicyButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.PrivacyPolicy);
	}

	public void StoreButton()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.Store);
	}

	public void DailybonusButton()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.dailyBonusPopup);
	}


}

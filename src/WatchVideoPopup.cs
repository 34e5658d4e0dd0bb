using UnityEngine;

/// <summary>
/// Offers the item that InAppPurchases holds for a rewarded video.
/// </summary>
public class WatchVideoPopup : BasePanel
{
	public UITexture imageHolder;
	public UILabel imageName;

	void Start ()
	{
		imageName.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
		imageHolder.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;
	}

	public void OnWatchButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
		AdvertisementManager.Instance.ShowAd (eAdsLoop.INCENTIVIZED);
	}

	public void OnCloseButtonClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
		// A surprise box that opened this popup may offer its item again.
		SurprizeBox surprizeBox = FindObjectOfType<SurprizeBox> ();
		if (surprizeBox != null)
		{
			surprizeBox.ToggleSurprizeBoxClicked ();
		}
	}
}

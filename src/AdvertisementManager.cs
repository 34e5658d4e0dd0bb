/*
 * Wraps the Chartboost calls for banners, interstitials and rewarded videos, and keeps a saved
 * flag that tells whether the game has started before. Awake reads the flag before setting and
 * saving it, so only the first start sees false. It also subscribes to rewarded-video completion,
 * which OnDestroy undoes.
 */
using UnityEngine;
using ChartboostSDK;

public class AdvertisementManager : Singleton<AdvertisementManager>
{
	const string FIRST_SESSION_PLAYED = "FirstSessionPlayed";

	/// <summary>
	/// true from the game's second start on.
	/// </summary>
	public bool firstSessionPlayed;

	void Awake()
	{
		firstSessionPlayed = PlayerPrefs.GetInt(FIRST_SESSION_PLAYED, 0) == 1;
		PlayerPrefs.SetInt(FIRST_SESSION_PLAYED, 1);
		PlayerPrefs.Save();
		// A watched video unlocks the item that InAppPurchases holds.
		Chartboost.didCompleteRewardedVideo += OnRewardedVideoCompleted;
	}

	void OnDestroy()
	{
		Chartboost.didCompleteRewardedVideo -= OnRewardedVideoCompleted;
	}

	public void ShowBannerAd()
	{
		Chartboost.showBanner(CBLocation.Default);
	}

	public void HideBannerAd()
	{
		Chartboost.hideBanner();
	}

	public void ShowAd(eAdsLoop adsLoop)
	{
		// Only INCENTIVIZED shows a rewarded video; every other value shows an interstitial.
		if (adsLoop == eAdsLoop.INCENTIVIZED)
		{
			Chartboost.showRewardedVideo(CBLocation.Default);
		}
		else
		{
			Chartboost.showInterstitial(CBLocation.Default);
		}
	}

	void OnRewardedVideoCompleted(CBLocation location, int reward)
	{
		// The location and reward are not read; each completed video calls InAppPurchases'
		// UnlockItem.
		Singleton<InAppPurchases>.Instance.UnlockItem();
	}
}

/// <summary>
/// Where an ad is asked for: the menus and the end of a level show an interstitial, an unlock a
/// rewarded video.
/// </summary>
public enum eAdsLoop
{
	MAINMENU, GAMEOVER, INCENTIVIZED
}

/*
 * Scene-persistent singleton that holds the player, the pause and sound flags, and the item
 * dictionaries loaded from DataProvider in Awake. It pauses by setting Time.timeScale and shows
 * the Chartboost more-apps page when one is available.
 */
using UnityEngine;
using ChartboostSDK;
using System.Collections.Generic;

public class GameManager : Singleton<GameManager>
{

	public Player player;
	
	public bool isPaused;

	public bool onUnlockCharacterClicked;

	public bool isSoundPaused;
	public int finalScreenNum;

	public Dictionary<string, BaseItem> selectionDictionary;
	public Dictionary<string, BaseItem> sprayDictionary;
	public Dictionary<string, BaseItem> kitchenSpongeDictionary;
	public Dictionary<string, BaseItem> kitchenMopDictionary;
	public Dictionary<string, BaseItem> soapDictionary;
	public Dictionary<string, BaseItem> spongeDictionary2;

	public Dictionary<string, BaseItem> towelDictionary;

   
	public void PauseGame()
	{
		isPaused = true;
		// A zero time scale stops time-scaled work such as physics and Invoke delays until
		// UnPauseGame sets it back to 1.
		Time.timeScale = 0f;
	}

	public void UnPauseGame()
	{
		isPaused = false;
		Time.timeScale = 1f;
	}

	
	void Awake()
	{
		// A second object tagged GameManager destroys itself so that only the first one survives
		// scene loads. Destroy takes effect at the end of the frame, so the rest of Awake still
		// runs.
		if (GameObject.FindGameObjectsWithTag("GameManager").Length > 1)
		{
			Destroy(gameObject);
		}
		else
		{
			DontDestroyOnLoad(gameObject);
		}

		Singleton<GameManager>.Instance.isSoundPaused = false;

		// To load dictionaries
		selectionDictionary = DataProvider.GetSelectionDictionary();
		sprayDictionary = DataProvider.GetSprayDictionary();
		kitchenSpongeDictionary = DataProvider.GetKitchenSpongeDictionary1();
		kitchenMopDictionary = DataProvider.GetKitchenMopDictionary();
		soapDictionary = DataProvider.GetSoapDictionary();
		spongeDictionary2 = DataProvider.GetSpongeDictionary2();
		towelDictionary = DataProvider.GetTowelDictionary();

	}

	public void OnDestroy()
	{
		
		if (GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
		{
			applicationIsQuitting = true;
		}
	}

    public void ShowMoreApps()
	{
		if (Chartboost.hasMoreApps(CBLocation.Default))
		{
			Chartboost.showMoreApps(CBLocation.Default);
		}
    } 
}

/*
 * Timed surprise icon that offers the first locked level. Start finds that level's index, saves it
 * under SBOX_ITEMS, hides the icon and schedules TurnOnIcon after 10 or 25 seconds depending on
 * firstSessionPlayed; the icon stays for 20 seconds, then shrinks and deactivates. A click resumes
 * the scan from the saved index, sends that level to InAppPurchases and opens the watch-video
 * popup. RewardUser then saves the following index, but only if a click came first.
 */
using UnityEngine;
using System.Collections.Generic;

public class SurprizeBox : MonoBehaviour {
			
	private int itemsToUnlockCount;
	public string[] categoriesText;
	public Texture[] categoriesTextures;

	private bool surprizeBoxUsed = false;
	private bool surprizeBoxClick = false;
	private int surprizeBoxItemIndex;

	List <BaseItem> itemsToUnlock;
	// Use this for initialization
	
	void Start() 
	{
		// The items are the levels of the selection dictionary, in key order; categoriesText and
		// categoriesTextures follow that order.
		itemsToUnlock = new List<BaseItem>(Singleton<GameManager>.Instance.selectionDictionary.Values);
		itemsToUnlockCount = itemsToUnlock.Count;
		
		int selectedItemForSBOX = 0;
		int i = 0;
		// If every level is unlocked, the loop ends with i equal to the count, so no icon is
		// scheduled; locked flags [false, true] give 1.
		for (; i<itemsToUnlockCount; i++) {
			if (itemsToUnlock [i].isLocked == true) {
				break;
			}
		}
		selectedItemForSBOX = i;

		PlayerPrefs.SetInt ("SBOX_ITEMS", selectedItemForSBOX);
		PlayerPrefs.Save ();

		gameObject.SetActive(false);
		if (selectedItemForSBOX < itemsToUnlockCount) 
		{
			if(surprizeBoxUsed == false)
			{
				if(AdvertisementManager.Instance.firstSessionPlayed == true)
				{
					Invoke ("TurnOnIcon", 10.0f);
				}
				else
				{
					Invoke ("TurnOnIcon", 25.0f);
				}
				
			}
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
	
	void TurnOnIcon()
	{
			EmitShineParticles.Instance.EmitTheParticles ();
			gameObject.SetActive(true);
			Invoke ("TurnOffIcon", 20f);

	}

	void TurnOffIcon()
	{
		gameObject.GetComponent<TweenScale>().PlayReverse();
		Invoke ("TurnOffSurprizeBox", 1f);
	}
	
	public void OnSurprizeBoxClicked()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		surprizeBoxClick = true;
		int selectedItemForSBOX = PlayerPrefs.GetInt ("SBOX_ITEMS", 0);

		int i = selectedItemForSBOX;
		// The scan starts at the saved index, so earlier entries are not checked again.
		for (; i<itemsToUnlockCount; i++) {
			if (itemsToUnlock [i].isLocked == true) {
				break;
			}
		}
		selectedItemForSBOX = i;

		PlayerPrefs.SetInt ("SBOX_ITEMS", selectedItemForSBOX);
		PlayerPrefs.Save ();

		if (selectedItemForSBOX < itemsToUnlockCount) 
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemsToUnlock[selectedItemForSBOX];
			Singleton<InAppPurchases>.Instance.itemToUnlockText = categoriesText[selectedItemForSBOX];
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = categoriesTextures[selectedItemForSBOX];
			// One past the offered level: offering index 2 makes RewardUser store 3.
			surprizeBoxItemIndex = selectedItemForSBOX + 1;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	public void TurnOffSurprizeBox()
	{

		surprizeBoxUsed = true;
		gameObject.SetActive (false);
	}

	public void RewardUser()
	{
		if (surprizeBoxClick) 
		{
			PlayerPrefs.SetInt ("SBOX_ITEMS", surprizeBoxItemIndex);
			TurnOffSurprizeBox();
		}
	
	}

	/// <summary>
	/// Clears the flag, so RewardUser does nothing until the next click.
	/// </summary>
	public void ToggleSurprizeBoxClicked()
	{
		if (surprizeBoxClick) {
			surprizeBoxClick = false;
		}
	}
}

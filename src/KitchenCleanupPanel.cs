/*
 * Runs a staged kitchen cleanup minigame that Update polls each frame. gameFlowSequence moves from
 * 1 (trash) to 2 (rearranging) to 3 (wiping) once the matching progress bar passes 0.999, hiding
 * the finished stage and showing the next. In wiping, the spray, sponge and mop counts become bar
 * values; a full spray bar hands over to the sponge button, and a full sponge bar to the mop
 * button. Item buttons show the chosen tool, or pass a locked item to InAppPurchases and open the
 * watch-video popup. The Initialize methods hide lock overlays on unlocked items, pairing
 * dictionary key order with array index.
 */
using UnityEngine;

public class KitchenCleanupPanel : BasePanel {
	
	/// <summary>
	/// Stage roots: Update deactivates each one when its progress bar fills, and this class never
	/// shows it again.
	/// </summary>
	public GameObject TrashCleaningObj;
	public GameObject ReArrangementObj;

	public GameObject[] reArrangeItems;
	public GameObject WipingUI;

	/// <summary>
	/// Update only reads these, and treats a value above 0.999 as a finished stage.
	/// </summary>
	public UIProgressBar trashCleaningProgressBar;
	public UIProgressBar reArrangeProgressBar;
	public GameObject reArrangeMessageBar;

	public GameObject SprayGrid;
	public GameObject SpongeGrid;
	public GameObject MopGrid;
	public GameObject subGridBG;

	public GameObject SprayProgressBar;
	public GameObject SpongeProgressBar;
	public GameObject MopProgressBar;

	/// <summary>
	/// Tool progress counts, read every frame by Update and written nowhere in this class; they are
	/// divided by 4, 4 and 5, so mopProgress 3 shows as 0.6 and the spray bar is full only at
	/// exactly 4.
	/// </summary>
	public float sprayProgress;
	public float spongeProgress;
	public float mopProgress;

	public GameObject SprayButton;
	public GameObject SpongeButton;
	public GameObject MopButton;
	public GameObject nextButton;

	public GameObject SprayItem;
	public GameObject SpongeItem;
	public GameObject MopItem;
	
	public Texture spray1;
	public Texture spray2;
	public Texture spray3;

	public Texture sponge1;
	public Texture sponge2;
	public Texture sponge3;

	public Texture mop1;
	public Texture mop2;
	public Texture mop3;

	public GameObject trashGesture;
	public GameObject arrangementGesture;
	public GameObject sprayGesture;
	public GameObject spongeGesture;
	public GameObject mopGesture;

    /// <summary>
    /// Current stage: 1 trash, 2 rearranging, 3 wiping. In this class only Update changes it, and
    /// only upward, so no stage is re-entered from here.
    /// </summary>
    public int gameFlowSequence = 1;
	/// <summary>
	/// Indexed in the key order of the matching GameManager dictionary; child 0 of each element is
	/// the lock overlay that the Initialize methods hide.
	/// </summary>
	public GameObject[] sprayObjectsItems;
	public GameObject[] kitchenSpongeItems;
	public GameObject[] kitchenMopObjectsItems;

	public GameObject[] trashItems;
	public GameObject[] arrangeItems;
	public GameObject[] dirtItems;

	/// <summary>
	/// Indices of the trash and arrange item to reveal next; NextTrashItem and NextArrangeItem read
	/// them but do not advance them.
	/// </summary>
	public int trashSequence;
	public int arrangeSequence;
	public int dirtSequence;
	
	public int spongeSequence;
	/// <summary>
	/// Entry looked up by the last item button press; it is handed to InAppPurchases when that
	/// entry is locked.
	/// </summary>
	private BaseItem itemToUnlock;


	// Use this for initialization
	void Start () {
		// Lock overlays are hidden here from the current unlock state, so items unlocked before
		// the panel opens appear free at once.
		AdvertisementManager.Instance.ShowBannerAd();
		InitializeSprayArray ();
		InitializeKitchenSpongeArray ();
		InitializeKitchenMopArray ();
		GoogleAnalytics.LogScreenView ("Kitchen Cleanup Screen");
	}

	/// <summary>
	/// Hides the overlay of each unlocked spray. The counter advances for locked keys too, so the
	/// n-th key maps to sprayObjectsItems[n], and the array must be at least as long as the
	/// dictionary or indexing throws. Overlays are only hidden and never reshown, so a repeat call
	/// only affects newly unlocked entries.
	/// </summary>
	public void InitializeSprayArray()
	{
		int spraysIndex = 0;
		foreach (string itemKey in Singleton<GameManager>.Instance.sprayDictionary.Keys) 
		{
			if (!Singleton<GameManager>.Instance.sprayDictionary[itemKey]. isLocked)
			{
				sprayObjectsItems[spraysIndex].transform.GetChild(0).gameObject.SetActive(false);
			}

			spraysIndex++;
		}
	}


	/// <summary>
	/// Like the spray version, the loop walks the items in key order; entries "1" and "2" are also
	/// checked one by one below.
	/// </summary>
	public void InitializeKitchenSpongeArray()
	{
		int kitchenSpongeIndex = 0;
		foreach (string itemKey in Singleton<GameManager>.Instance.kitchenSpongeDictionary.Keys) 
		{
			if (!Singleton<GameManager>.Instance.kitchenSpongeDictionary[itemKey]. isLocked)
			{
				kitchenSpongeItems[kitchenSpongeIndex].transform.GetChild(0).gameObject.SetActive(false);
			}
			kitchenSpongeIndex++;
		}
		// Keys "1" and "2" must exist in kitchenSpongeDictionary, or the lookup throws.
		if (!Singleton<GameManager>.Instance.kitchenSpongeDictionary["1"].isLocked)
		{
			// Indexes 1 and 2 are tied to keys "1" and "2" directly, whatever order the loop saw
			// the keys in; hiding an overlay that is already hidden changes nothing.
			kitchenSpongeItems[1].transform.GetChild(0).gameObject.SetActive(false);
			// Inside this branch the logged flag is always false.
			Debug.Log("sponge 1" + Singleton<GameManager>.Instance.kitchenSpongeDictionary["1"].isLocked);
		}
		if (!Singleton<GameManager>.Instance.kitchenSpongeDictionary["2"].isLocked)
		{
			kitchenSpongeItems[2].transform.GetChild(0).gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Like the sponge version: the loop walks the items in key order, and keys "1" and "2" are also
	/// checked one by one.
	/// </summary>
	public void InitializeKitchenMopArray()
	{
		int kitchenMopIndex = 0;
		foreach (string itemKey in Singleton<GameManager>.Instance.kitchenMopDictionary.Keys) 
		{
			if (!Singleton<GameManager>.Instance.kitchenMopDictionary[itemKey]. isLocked)
			{
				kitchenMopObjectsItems[kitchenMopIndex].transform.GetChild(0).gameObject.SetActive(false);
			}

			kitchenMopIndex++;
		}
		// The same direct key-to-index step as the sponge version; if key "1" or "2" is missing,
		// the lookup throws.
		if(!(Singleton<GameManager>.Instance.kitchenMopDictionary["1"].isLocked) )
		{
			kitchenMopObjectsItems[1].transform.GetChild(0).gameObject.SetActive(false);
		}

		if(!(Singleton<GameManager>.Instance.kitchenMopDictionary["2"].isLocked) )
		{
			kitchenMopObjectsItems[2].transform.GetChild(0).gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame

	void Update () {

		// Stage 1 ends when the trash bar passes 0.999. Only the first arrange item is made
		// clickable here, and later ones are revealed through NextArrangeItem.
		if (gameFlowSequence == 1) {
				if ((trashCleaningProgressBar.value > 0.999f)) {
					Singleton<SoundManager>.Instance.StopInGameLoop();
					EmitShineParticles.Instance.EmitTheParticles ();
					TrashCleaningObj.SetActive (false);
					reArrangeMessageBar.SetActive (true);
					arrangementGesture.SetActive (true);
					gameFlowSequence = 2;
					arrangeItems [0].GetComponent<BoxCollider> ().enabled = true;
				}
	}

	// This is a plain if, not else-if. A frame that finishes stage 1 checks again here with
	// gameFlowSequence already at 2, so if the rearrange bar is also above 0.999, both stages end
	// in that same frame.
	if (gameFlowSequence == 2) {
			if ((reArrangeProgressBar.value > 0.999f)) {
					Singleton<SoundManager>.Instance.StopInGameLoop();
					EmitShineParticles.Instance.EmitTheParticles ();
					ReArrangementObj.SetActive (false);
					gameFlowSequence = 3;
					WipingUI.SetActive (true);
				}
	}	

		// The bars are recomputed every frame in every stage, not only in stage 3.
		SprayProgressBar.GetComponent<UIProgressBar>().value = sprayProgress / 4;
		SpongeProgressBar.GetComponent<UIProgressBar>().value = spongeProgress / 4;
		MopProgressBar.GetComponent<UIProgressBar>().value = mopProgress / 5;

		// Exact match against 1: sprayProgress 4 gives 4/4 = 1 and triggers the handover, while
		// 3.9 gives 0.975 and does not.
		if((SprayProgressBar.GetComponent<UIProgressBar>().value == 1))
		{
			// The enabled collider works as a once-only latch: the block disables it, so later
			// frames with a full bar skip the handover.
			if(SprayButton.GetComponent<BoxCollider>().enabled == true)
			{
						Singleton<SoundManager>.Instance.StopInGameLoop();
						EmitShineParticles.Instance.EmitTheParticles ();
					SprayButton.GetComponent<UITexture>().color = Color.gray;
					SprayButton.GetComponent<BoxCollider>().enabled = false;
					SprayGrid.SetActive(false);
					SprayItem.SetActive(false);
					SprayButton.GetComponent<TweenScale>().enabled = false;
					SprayProgressBar.SetActive(false);

					// The sponge becomes the active tool: white tint, clickable, pulsing, with its
					// bar shown.
					SpongeButton.GetComponent<UITexture>().color = Color.white;
					SpongeButton.GetComponent<BoxCollider>().enabled = true;
					subGridBG.SetActive(false);
					SpongeButton.GetComponent<TweenScale>().enabled = true;
					SpongeProgressBar.SetActive(true);
			}
		}

		// The same latch and handover from sponge to mop, with the sponge bar full at
		// spongeProgress 4.
		if((SpongeProgressBar.GetComponent<UIProgressBar>().value == 1))
		{
			if(SpongeButton.GetComponent<BoxCollider>().enabled == true)
			{
				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles ();
				SpongeButton.GetComponent<UITexture>().color = Color.gray;
				SpongeButton.GetComponent<BoxCollider>().enabled = false;
				SpongeGrid.SetActive(false);
				SpongeItem.SetActive(false);
				SpongeButton.GetComponent<TweenScale>().enabled = false;
				SpongeProgressBar.SetActive(false);
				
				MopButton.GetComponent<UITexture>().color = Color.white;
				MopButton.GetComponent<BoxCollider>().enabled = true;
				subGridBG.SetActive(false);
				MopButton.GetComponent<TweenScale>().enabled = true;
				MopProgressBar.SetActive(true);
			}
		}





	}

	/// <summary>
	/// Reveals trashItems[trashSequence] by enabling its collider and showing child 0. The index
	/// must be moved before each call to reveal a different item, and it must stay within the
	/// array.
	/// </summary>
	public void NextTrashItem()
	{
		Debug.Log ("Next Trash Item");
		trashItems [trashSequence].GetComponent<BoxCollider> ().enabled = true;
		trashItems [trashSequence].transform.GetChild (0).gameObject.SetActive (true);
	}


	public void NextArrangeItem()
	{
		arrangeItems [arrangeSequence].GetComponent<BoxCollider> ().enabled = true;
		arrangeItems [arrangeSequence].transform.GetChild (0).gameObject.SetActive (true);	

	}

	/// <summary>
	/// Shows the spray grid and bar and hides the other two. SprayItem keeps its state, so a spray
	/// chosen earlier stays visible while the sponge and mop previews are hidden.
	/// </summary>
	public void SprayButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		subGridBG.SetActive (true);
		SprayGrid.SetActive (true);
		SpongeGrid.SetActive (false);
		MopGrid.SetActive (false);

		SprayProgressBar.SetActive (true);
		SpongeProgressBar.SetActive (false);
		MopProgressBar.SetActive (false);

		SpongeItem.SetActive (false);
		MopItem.SetActive (false);

	}

	/// <summary>
	/// Mirrors SprayButtonPressed for the sponge; SpongeItem keeps its state.
	/// </summary>
	public void SpongeButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		subGridBG.SetActive (true);
		SprayGrid.SetActive (false);
		SpongeGrid.SetActive (true);
		MopGrid.SetActive (false);

		SprayProgressBar.SetActive (false);
		SpongeProgressBar.SetActive (true);
		MopProgressBar.SetActive (false);
		
		SprayItem.SetActive (false);
		MopItem.SetActive (false);						
	}

	/// <summary>
	/// Mirrors SprayButtonPressed for the mop; MopItem keeps its state.
	/// </summary>
	public void MopButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		subGridBG.SetActive (true);
		SprayGrid.SetActive (false);
		SpongeGrid.SetActive (false);
		MopGrid.SetActive (true);

		SprayProgressBar.SetActive (false);
		SpongeProgressBar.SetActive (false);
		MopProgressBar.SetActive (true);
		
		SprayItem.SetActive (false);
		SpongeItem.SetActive (false);					
	}

	/// <summary>
	/// The button's GameObject name is the dictionary key, so a name missing from sprayDictionary
	/// throws before the sound plays. When the entry is unlocked, "0", "1" and "2" show spray1,
	/// spray2 and spray3 at native size, and any other name shows nothing. When it is locked, the
	/// item, its name and the button's texture go to InAppPurchases before the watch-video popup is
	/// pushed.
	/// </summary>
	public void OnSprayButtonPressed(GameObject sprayObj)
	{
		itemToUnlock = Singleton<GameManager>.Instance.sprayDictionary [sprayObj.name];
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		if (!Singleton<GameManager>.Instance.sprayDictionary[sprayObj. name].isLocked)
		{					
					if(sprayObj.name =="0")
					{
						SprayItem.SetActive (true);
						SprayItem.GetComponent<UITexture>().mainTexture = spray1;
						SprayItem.GetComponent<UITexture>().MakePixelPerfect();
					}
					else
					{
						if(sprayObj.name =="1")
						{
							SprayItem.SetActive (true);
							SprayItem.GetComponent<UITexture>().mainTexture = spray2;
							SprayItem.GetComponent<UITexture>().MakePixelPerfect();
						}
						else
						{
							if(sprayObj.name =="2")
							{
								SprayItem.SetActive (true);
								SprayItem.GetComponent<UITexture>().mainTexture = spray3;
								SprayItem.GetComponent<UITexture>().MakePixelPerfect();
							}
						}
					}
		}
		else
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = itemToUnlock.itemName;
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = sprayObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}

	
	}

	/// <summary>
	/// Same flow for sponges, mapping "0" to sponge3, "1" to sponge2 and "2" to sponge1.
	/// </summary>
	public void OnSpongeButtonPressed(GameObject spongeObj)
	{
		itemToUnlock = Singleton<GameManager>.Instance.kitchenSpongeDictionary [spongeObj.name];
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		if (!Singleton<GameManager>.Instance.kitchenSpongeDictionary[spongeObj. name].isLocked)
		{					
				if(spongeObj.name =="0")
				{
					SpongeItem.SetActive (true);

					SpongeItem.GetComponent<UITexture>().mainTexture = sponge3;
					SpongeItem.GetComponent<UITexture>().MakePixelPerfect();	
				}
				else
				{
					if(spongeObj.name =="1")
					{
						SpongeItem.SetActive (true);								

						SpongeItem.GetComponent<UITexture>().mainTexture = sponge2;
						SpongeItem.GetComponent<UITexture>().MakePixelPerfect();


					}
					else
					{
						if(spongeObj.name =="2")
						{
							SpongeItem.SetActive (true);

							SpongeItem.GetComponent<UITexture>().mainTexture = sponge1;
							SpongeItem.GetComponent<UITexture>().MakePixelPerfect();

						}
					}
				}			
		}
		else
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = itemToUnlock.itemName;
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = spongeObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}


	}

	/// <summary>
	/// Same flow for mops, mapping "0" to mop1, "1" to mop3 and "2" to mop2.
	/// </summary>
	public void OnMopButtonPressed(GameObject mopObj)
	{
		itemToUnlock = Singleton<GameManager>.Instance.kitchenMopDictionary [mopObj.name];
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		if (!Singleton<GameManager>.Instance.kitchenMopDictionary[mopObj. name].isLocked)
		{					
					if(mopObj.name =="0")
					{
						MopItem.SetActive (true);
						MopItem.GetComponent<UITexture>().mainTexture = mop1;
						MopItem.GetComponent<UITexture>().MakePixelPerfect();
					}
					else
					{
						if(mopObj.name =="1")
						{
							MopItem.SetActive (true);
							MopItem.GetComponent<UITexture>().mainTexture = mop3;
							MopItem.GetComponent<UITexture>().MakePixelPerfect();
						}
						else
						{
							if(mopObj.name =="2")
							{
								MopItem.SetActive (true);
								MopItem.GetComponent<UITexture>().mainTexture = mop2;
								MopItem.GetComponent<UITexture>().MakePixelPerfect();
							}
						}
				}
		}
		else
		{
			Singleton<InAppPurchases>.Instance.itemToUnlock = itemToUnlock;
			Singleton<InAppPurchases>.Instance.itemToUnlockText = itemToUnlock.itemName;
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture = mopObj.gameObject.GetComponent<UITexture>().mainTexture;
			GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
		}
	}

	/// <summary>
	/// finalScreenNum is set to 1 before FinalScreen is pushed, so the value is already in place
	/// when that panel is pushed.
	/// </summary>
	public void NextButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		Singleton<GameManager>.Instance.finalScreenNum = 1;
		EmitShineParticles.Instance.EmitTheParticles ();
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.FinalScreen);
	}

	/// <summary>
	/// Re-runs all three overlay passes, so items unlocked while this panel is open lose their
	/// overlays, then plays the shine particles.
	/// </summary>
	void UpdateUIChanges()
	{
		InitializeSprayArray ();
		InitializeKitchenSpongeArray ();
		InitializeKitchenMopArray ();
		EmitShineParticles.Instance.EmitTheParticles ();
	}
}

/*
 * Runs a dish-washing minigame as a panel. A per-frame state machine keyed on the integer gameFlow
 * drives the rinse steps for the entry at movableObjects[washNum], fading its child textures and
 * advancing progressBar until a step completes. Button handlers set the flags that Update reads
 * and open one tool grid at a time. They also apply a soap, sponge or towel choice to the
 * on-screen tool, matched to GameManager dictionaries by the button's GameObject name. Locked
 * choices are handed to InAppPurchases with a watch-video popup, and NextButtonPressed hands off
 * to the final screen.
 */
using UnityEngine;

public class DishWashingPanel : BasePanel
{

    /// <summary>
    /// washNum indexes the entry being washed, and Start parks entries 1 to 3 at mockLocation with
    /// their ToolController turned off.
    /// </summary>
    public GameObject[] movableObjects;
    /// <summary>
    /// Index into movableObjects of the entry being washed. FetchNextItem increments it before use,
    /// so it must stay below the array length.
    /// </summary>
    public int washNum;
    public GameObject onjectInSink;
    public GameObject tapParticles;
    public bool tapPressed;
    public bool tap2Pressed;
    /// <summary>
    /// Step of the washing sequence. Update acts only on 1 (rinse while tapPressed), 4 (final rinse
    /// while tap2Pressed) and 5 (fade the sink bubbles). The code here sets it to 0, 2 and 5.
    /// </summary>
    public int gameFlow;
    public GameObject mockLocation;
    public GameObject sinkCollider;
    /// <summary>
    /// Filled in Start from the on-screen tools' starting transforms, so ResetPositions can put
    /// dragged tools back.
    /// </summary>
    public Vector3 soapMockLocation;
    public Vector3 soapMockRotation;
    public Vector3 spongeMockLocation;
    public Vector3 towelMockLocation;
    public GameObject sprayButton;
    public GameObject spongeButton;
    public GameObject towelButton;
    public GameObject sprayOnScreen;
    public GameObject spongeOnScreen;
    public GameObject towelOnScreen;
    public GameObject subGridBG;
    public GameObject SprayGrid;
    public GameObject SpongeGrid;
    public GameObject TowelGrid;
    public Texture soapTexture1;
    public Texture soapTexture2;
    public Texture soapTexture3;
    public Texture spongeTexture1;
    public Texture spongeTexture2;
    public Texture spongeTexture3;
    public Texture towelTexture1;
    public Texture towelTexture2;
    public Texture towelTexture3;
    public UIProgressBar progressBar;
    public GameObject nextButton;
    public GameObject itemGesture;

    public GameObject waterGesture;
    public GameObject soapGesture;
    public GameObject tubGesture;
    public GameObject spongeGesture;
    public GameObject sinkBubbles;

    /// <summary>
    /// Each array lines up by index with the key order of the matching GameManager dictionary. The
    /// first child of an entry is hidden when that item is unlocked.
    /// </summary>
    public GameObject[] soapObjectsItems;
    public GameObject[] spongeObjectsItems;
    public GameObject[] towelObjectsItems;

    public GameObject Drop;
    public Color[] dropColor;

    /// <summary>
    /// Item behind the last tool button pressed, kept so that a locked one can be passed to
    /// InAppPurchases.
    /// </summary>
    private BaseItem itemToUnlock;


    // Use this for initialization
    void Start()
    {
        AdvertisementManager.Instance.ShowBannerAd();
        InitializeSoapArray();
        InitializeSpongeArray();
        InitializeTowelArray();
        // Entries 1 to 3 are moved onto mockLocation and their ToolController is disabled, so they
        // cannot be used until it is enabled again. Entry 0 is left in place.
        movableObjects[1].transform.position = mockLocation.transform.position;
        movableObjects[1].GetComponent<ToolController>().enabled = false;
        movableObjects[2].transform.position = mockLocation.transform.position;
        movableObjects[2].GetComponent<ToolController>().enabled = false;
        movableObjects[3].transform.position = mockLocation.transform.position;
        movableObjects[3].GetComponent<ToolController>().enabled = false;
        itemGesture.SetActive(true);
        // Tool positions, and the spray's rotation, are captured here so that ResetPositions has
        // values to restore.
        soapMockLocation = sprayOnScreen.transform.position;
        soapMockRotation = sprayOnScreen.transform.eulerAngles;
        spongeMockLocation = spongeOnScreen.transform.position;
        towelMockLocation = towelOnScreen.transform.position;
        GoogleAnalytics.LogScreenView ("Dish Washing Screen");
    }

    /// <summary>
    /// Walks soapDictionary keys in enumeration order with a parallel counter. For every unlocked
    /// item it hides the first child of the soapObjectsItems entry at the same position. Locked
    /// items are skipped, so a hidden child is never shown again. The array needs at least as many
    /// entries as the dictionary has keys, or the indexing throws.
    /// </summary>
    public void InitializeSoapArray()
    {
        int soapIndex = 0;
        foreach (string itemKey in Singleton<GameManager> .Instance.soapDictionary.Keys)
        {
            if (!Singleton<GameManager>.Instance.soapDictionary[itemKey].isLocked)
            {
                soapObjectsItems[soapIndex].transform.GetChild(0).gameObject.SetActive(false);
            }
            soapIndex++;
        }
    }

    /// <summary>
    /// Same pattern as InitializeSoapArray, over spongeDictionary2 and spongeObjectsItems.
    /// </summary>
    public void InitializeSpongeArray()
    {
        int spongeIndex = 0;
        foreach (string itemKey in Singleton<GameManager>.Instance.spongeDictionary2.Keys)
        {

            if (!Singleton<GameManager>.Instance.spongeDictionary2[itemKey].isLocked)
            {
                spongeObjectsItems[spongeIndex].transform.GetChild(0).gameObject.SetActive(false);
            }
            spongeIndex++;
        }
    }

    /// <summary>
    /// Same pattern as InitializeSoapArray, over towelDictionary and towelObjectsItems.
    /// </summary>
    public void InitializeTowelArray()
    {
        int towelIndex = 0;
        foreach (string itemKey in Singleton<GameManager>.Instance.towelDictionary.Keys)
        {
            if (!Singleton<GameManager>.Instance.towelDictionary[itemKey].isLocked)
            {
                towelObjectsItems[towelIndex].transform.GetChild(0).gameObject.SetActive(false);
            }
            towelIndex++;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Rinse step. Each frame while the tap runs, the sink bubbles gain 0.003 alpha until they
        // reach 0.4, and the fourth child gains 0.005 alpha. From 0 the bubbles need about 134
        // frames and the child needs 200, while the bar also gains 0.005 per frame and so ends
        // near 1. Steps are per frame and not scaled by time, so the duration follows the frame
        // rate.
        if (gameFlow == 1 && tapPressed)
        {
            waterGesture.SetActive(false);
            if (sinkBubbles.GetComponent<UITexture>().color.a < 0.4f)
            {
                sinkBubbles.GetComponent<UITexture>().color += new Color(0, 0, 0, 0.003f);
            }
            if (movableObjects[washNum].transform.GetChild(3).gameObject.GetComponent<UITexture>().color.a < 1f)
            {
                movableObjects[washNum].transform.GetChild(3).gameObject.GetComponent<UITexture>().color += new Color(0, 0, 0, 0.005f);
                progressBar.value += 0.005f;
            }
            else
            {
                // Once the overlay is opaque, this stops the loop sound and water particles and
                // moves to gameFlow 2. It makes the spray button visible, clickable and pulsing,
                // and resets the bar for the next step.
                Singleton<SoundManager> .Instance.StopInGameLoop();
                EmitShineParticles.Instance.EmitTheParticles();
                tapPressed = false;
                tapParticles.GetComponent<EllipsoidParticleEmitter>().emit = false;
                gameFlow = 2;
                sprayButton.SetActive(true);
                sprayButton.GetComponent<BoxCollider>().enabled = true;
                sprayButton.GetComponent<TweenScale>().enabled = true;
                sprayButton.GetComponent<UITexture>().color = Color.white;
                progressBar.value = 0f;
            }
        }
        // Step 5 fades the sink bubbles by 0.001 alpha per frame, so from 0.4 that takes about 400
        // frames.
        if(gameFlow == 5)
        {
            if (sinkBubbles.GetComponent<UITexture>().color.a > 0f)
            {
                sinkBubbles.GetComponent<UITexture>().color -= new Color(0, 0, 0, 0.001f);
            }
        }
        // Final rinse. While the second child is still visible, children 0, 1 and 3 fade and child
        // 4 fades in, each by 0.005 per frame. Only child 1's alpha ends the loop; from full alpha
        // that takes 200 frames.
        if (gameFlow == 4 && tap2Pressed)
        {
            waterGesture.SetActive(false);
            if (movableObjects[washNum].transform.GetChild(1).gameObject.GetComponent<UITexture>().color.a > 0f)
            {
                movableObjects[washNum].transform.GetChild(0).gameObject.GetComponent<UITexture>().color -= new Color(0, 0, 0, 0.005f);
                movableObjects[washNum].transform.GetChild(1).gameObject.GetComponent<UITexture>().color -= new Color(0, 0, 0, 0.005f);
                movableObjects[washNum].transform.GetChild(3).gameObject.GetComponent<UITexture>().color -= new Color(0, 0, 0, 0.005f);
                movableObjects[washNum].transform.GetChild(4).gameObject.GetComponent<UITexture>().color += new Color(0, 0, 0, 0.005f);
                progressBar.value += 0.005f;
            }
            else
            {
                // Ends the step like the first rinse, but it opens the towel button and sets
                // gameFlow 5, which starts the bubble fade.
                Singleton<SoundManager> .Instance.StopInGameLoop();
                EmitShineParticles.Instance.EmitTheParticles();
                tap2Pressed = false;
                tapParticles.GetComponent<EllipsoidParticleEmitter>().emit = false;
                gameFlow = 5;
                towelButton.SetActive(true);
                towelButton.GetComponent<TweenScale>().enabled = true;
                towelButton.GetComponent<BoxCollider>().enabled = true;
                towelButton.GetComponent<UITexture>().color = Color.white;
                progressBar.value = 0f;
            }
        }
    }

    /// <summary>
    /// Which flag is set depends on gameFlow, so a press outside steps 1 and 4 changes nothing and
    /// plays no sound. Update clears the flag when its step completes.
    /// </summary>
    public void TapButtonPressed()
    {
        if (gameFlow == 1)
        {
            tapPressed = true;
        }
        else if (gameFlow == 4)
        {
            tap2Pressed = true;
        }

        if (gameFlow == 1 || gameFlow == 4)
        {
            Singleton<SoundManager> .Instance.PlayShowerSound();
            tapParticles.GetComponent<EllipsoidParticleEmitter>().emit = true;
        }
    }

    /// <summary>
    /// Increments washNum first, so the next movableObjects entry tweens in; past the last entry
    /// the indexing throws. It then returns gameFlow to 0 and re-enables the sink collider.
    /// </summary>
    public void FetchNextItem()
    {
        washNum++;
        movableObjects[washNum].GetComponent<TweenPosition>().enabled = true;
        // rebornGesture is invoked by its method name, so renaming that method would silently stop
        // the hint. The 1.5 second delay lets the entry's tween start first.
        Invoke("rebornGesture", 1.5f);
        sinkCollider.GetComponent<BoxCollider>().enabled = true;
        gameFlow = 0;
        progressBar.value = 0f;
    }

    /// <summary>
    /// Shows the hint again and rewinds its position and rotation tweens, so they replay from the
    /// start.
    /// </summary>
    public void rebornGesture()
    {
        itemGesture.GetComponent<UITexture>().enabled = true;
        itemGesture.SetActive(true);
        itemGesture.GetComponent<TweenPosition>().ResetToBeginning();
        itemGesture.GetComponent<TweenRotation>().ResetToBeginning();
    }

    /// <summary>
    /// Restores the transforms captured in Start. Only the spray has a saved rotation, and its
    /// rotation tween is rewound before the angles are set.
    /// </summary>
    public void ResetPositions()
    {
        sprayOnScreen.GetComponent<TweenRotation>().ResetToBeginning();
        sprayOnScreen.transform.position = soapMockLocation;
        sprayOnScreen.transform.eulerAngles = soapMockRotation;

        spongeOnScreen.transform.position = spongeMockLocation;
        towelOnScreen.transform.position = towelMockLocation;
    }

    /// <summary>
    /// Shows only the spray grid and hides the other tools. The spray becomes clickable and
    /// draggable, but it only becomes active when a soap is chosen in OnSoapButtonPressed.
    /// </summary>
    public void SprayButtonPressed()
    {
        Singleton<SoundManager> .Instance.PlayButtonClickSound();
        subGridBG.SetActive(true);
        SprayGrid.SetActive(true);
        SpongeGrid.SetActive(false);
        TowelGrid.SetActive(false);

        sprayOnScreen.GetComponent<BoxCollider>().enabled = true;
        sprayOnScreen.GetComponent<ToolController>().enabled = true;
        sprayOnScreen.GetComponent<UIDragObject>().enabled = true;

        spongeOnScreen.SetActive(false);
        towelOnScreen.SetActive(false);
    }

    /// <summary>
    /// Same grid switch for the sponge. The sponge stays hidden until OnSpongeButtonPressed
    /// activates it.
    /// </summary>
    public void SpongeButtonPressed()
    {
        Singleton<SoundManager> .Instance.PlayButtonClickSound();
        subGridBG.SetActive(true);
        SprayGrid.SetActive(false);
        SpongeGrid.SetActive(true);
        TowelGrid.SetActive(false);
        sprayOnScreen.SetActive(false);
        spongeOnScreen.GetComponent<BoxCollider>().enabled = true;
        spongeOnScreen.GetComponent<ToolController>().enabled = true;
        towelOnScreen.SetActive(false);
    }

    /// <summary>
    /// Same grid switch for the towel. The towel stays hidden until OnTowelButtonPressed activates
    /// it.
    /// </summary>
    public void TowelButtonPressed()
    {
        Singleton<SoundManager> .Instance.PlayButtonClickSound();
        subGridBG.SetActive(true);
        SprayGrid.SetActive(false);
        SpongeGrid.SetActive(false);
        TowelGrid.SetActive(true);
        sprayOnScreen.SetActive(false);
        spongeOnScreen.SetActive(false);
        towelOnScreen.GetComponent<BoxCollider>().enabled = true;
        towelOnScreen.GetComponent<ToolController>().enabled = true;
    }

    /// <summary>
    /// The button's GameObject name is the dictionary key, so a name missing from soapDictionary
    /// throws. Unlocked names "0" to "2" pick soapTexture1 to soapTexture3 and dropColor[0] to
    /// dropColor[2]; for example, "1" gives soapTexture2 and dropColor[1]. Any other unlocked name
    /// changes nothing.
    /// </summary>
    public void OnSoapButtonPressed(GameObject soapObj)
    {
        itemToUnlock = Singleton<GameManager> .Instance.soapDictionary[soapObj.name];
        Singleton<SoundManager> .Instance.PlayButtonClickSound();
        if (!Singleton<GameManager> .Instance.soapDictionary[soapObj.name].isLocked)
        {
            if (soapObj.name == "0")
            {
                sprayOnScreen.SetActive(true);
                Drop.GetComponent<UITexture>().color = dropColor[0];
                sprayOnScreen.GetComponent<UITexture>().mainTexture = soapTexture1;
                sprayOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
            else if (soapObj.name == "1")
            {
                sprayOnScreen.SetActive(true);
                Drop.GetComponent<UITexture>().color = dropColor[1];
                sprayOnScreen.GetComponent<UITexture>().mainTexture = soapTexture2;
                sprayOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
            else if (soapObj.name == "2")
            {
                sprayOnScreen.SetActive(true);
                Drop.GetComponent<UITexture>().color = dropColor[2];
                sprayOnScreen.GetComponent<UITexture>().mainTexture = soapTexture3;
                sprayOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
        }
        else
        {
            //Unlock item
            Singleton<InAppPurchases> .Instance.itemToUnlock = itemToUnlock;
            Singleton<InAppPurchases> .Instance.itemToUnlockText = itemToUnlock.itemName;
            Singleton<InAppPurchases> .Instance.itemToUnlockTexture = soapObj.gameObject.GetComponent<UITexture>().mainTexture;
            // The popup is pushed only after InAppPurchases holds the item, its name and the
            // button's own texture.
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    /// <summary>
    /// Works like the soap handler, over spongeDictionary2 and spongeTexture1 to spongeTexture3,
    /// with no drop color.
    /// </summary>
    public void OnSpongeButtonPressed(GameObject spongeObj)
    {
        itemToUnlock = Singleton<GameManager> .Instance.spongeDictionary2[spongeObj.name];
        Singleton<SoundManager> .Instance.PlayButtonClickSound();
        if (!Singleton<GameManager> .Instance.spongeDictionary2[spongeObj.name].isLocked)
        {
            if (spongeObj.name == "0")
            {
                spongeOnScreen.SetActive(true);
                spongeOnScreen.GetComponent<UITexture>().mainTexture = spongeTexture1;
                spongeOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
            else if (spongeObj.name == "1")
            {
                spongeOnScreen.SetActive(true);
                spongeOnScreen.GetComponent<UITexture>().mainTexture = spongeTexture2;
                spongeOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
            else if (spongeObj.name == "2")
            {
                spongeOnScreen.SetActive(true);
                spongeOnScreen.GetComponent<UITexture>().mainTexture = spongeTexture3;
                spongeOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
        }
        else
        {
            //Unlock item
            Singleton<InAppPurchases> .Instance.itemToUnlock = itemToUnlock;
            Singleton<InAppPurchases> .Instance.itemToUnlockText = itemToUnlock.itemName;
            Singleton<InAppPurchases> .Instance.itemToUnlockTexture = spongeObj.gameObject.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    /// <summary>
    /// Works like the soap handler, over towelDictionary and towelTexture1 to towelTexture3, with
    /// no drop color.
    /// </summary>
    public void OnTowelButtonPressed(GameObject towelObj)
    {
        itemToUnlock = Singleton<GameManager> .Instance.towelDictionary[towelObj.name];
        Singleton<SoundManager> .Instance.PlayButtonClickSound();
        if (!Singleton<GameManager> .Instance.towelDictionary[towelObj.name].isLocked)
        {
            if (towelObj.name == "0")
            {
                towelOnScreen.SetActive(true);
                towelOnScreen.GetComponent<UITexture>().mainTexture = towelTexture1;
                towelOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
            else if (towelObj.name == "1")
            {
                towelOnScreen.SetActive(true);
                towelOnScreen.GetComponent<UITexture>().mainTexture = towelTexture2;
                towelOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
            else if (towelObj.name == "2")
            {
                towelOnScreen.SetActive(true);
                towelOnScreen.GetComponent<UITexture>().mainTexture = towelTexture3;
                towelOnScreen.GetComponent<UITexture>().MakePixelPerfect();
            }
        }
        else
        {
            //Unlock item
            Singleton<InAppPurchases> .Instance.itemToUnlock = itemToUnlock;
            Singleton<InAppPurchases> .Instance.itemToUnlockText = itemToUnlock.itemName;
            Singleton<InAppPurchases> .Instance.itemToUnlockTexture = towelObj.gameObject.GetComponent<UITexture>().mainTexture;
            GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.WatchVideoPopUp);
        }
    }

    public void NextButtonPressed()
    {
        Singleton<SoundManager> .Instance.PlayButtonClickSound();
        // A value of 2 makes FinalScreen show its dish-washing object.
        Singleton<GameManager> .Instance.finalScreenNum = 2;
        EmitShineParticles.Instance.EmitTheParticles();
        GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.FinalScreen);
    }


    /// <summary>
    /// Re-runs the three initializers, so items unlocked since Start lose their first child, and
    /// then plays the shine effect.
    /// </summary>
    private void UpdateUIChanges()
    {
        InitializeSoapArray();
        InitializeSpongeArray();
        InitializeTowelArray();
        EmitShineParticles.Instance.EmitTheParticles();
    }
}

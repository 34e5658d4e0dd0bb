/*
 * Builds in memory the objects the game's scripts expect when the scene starts: the boot objects
 * and one inactive prefab per panel. Build first runs each panel builder, which creates a prefab
 * through Panel and adds it to the shared panels list. The GameNavigationController, made last,
 * receives that list as an array and shows a panel by instantiating and activating a copy of its
 * prefab. The builders attach children with the Make, Image, Hint, Tween and Grid helpers and
 * store them in the panel scripts' public fields. Every picture is a new 128 by 128 texture named
 * after what it shows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;
using GameState = GameNavigationController.GameState;

/// <summary>
/// Builds what the engine loads from the scene and the prefabs: the boot objects and one inactive
/// prefab per panel, holding every object that a script's field names. The art is blank.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Panel fills this in the order the builders run, and it is read once, at the end of Build.
	/// </summary>
	static readonly List<BasePanel> panels = new List<BasePanel>();

	public static void Build()
	{
		// Emptied first so that a second Build doesn't hand the controller the prefabs of the
		// first.
		panels.Clear();
		MainMenu();
		Selection();
		Kitchen();
		Dish();
		Final();
		Popups();

		GameObject gameManagerObject = new GameObject("GameManager");
		gameManagerObject.tag = "GameManager";
		GameManager gameManager = gameManagerObject.AddComponent<GameManager>();

		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.inGameLoopAudioSource = sound.gameObject.AddComponent<AudioSource>();
		sound.isMultipleSounds = true;
		// GetFields returns public fields only, so each public AudioClip field of SoundManager
		// gets a clip named after that field, and no public clip field is left null.
		foreach (FieldInfo field in typeof(SoundManager).GetFields())
		{
			if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(sound, new AudioClip { name = field.Name });
			}
		}

		Make("EmitShineParticles", typeof(EmitShineParticles), typeof(EllipsoidParticleEmitter));

		// The daily bonus gives the items that start locked, in the order that its Start adds them.
		List<BaseItem> bonusItems = new List<BaseItem>();
		foreach (Dictionary<string, BaseItem> dictionary in new[] { gameManager.sprayDictionary, gameManager.kitchenSpongeDictionary, gameManager.kitchenMopDictionary,
			gameManager.soapDictionary, gameManager.spongeDictionary2, gameManager.towelDictionary })
		{
			// Keys "1" and "2" are the locked ones, so six dictionaries of two give 12 items. The
			// arrays below hold one entry per item in this same order, with every slot set to 24
			// hours and each texture named after its item.
			bonusItems.Add(dictionary["1"]);
			bonusItems.Add(dictionary["2"]);
		}
		DailyBonusZalvoVo dailyBonus = Make("DailyBonusZalvoVo").AddComponent<DailyBonusZalvoVo>();
		dailyBonus.DBitemsCount = bonusItems.Count;
		dailyBonus.hoursSlots = bonusItems.ConvertAll(item => 24).ToArray();
		dailyBonus.itemsName = bonusItems.ConvertAll(item => item.itemName).ToArray();
		dailyBonus.itemsTextures = bonusItems.ConvertAll(item => Art(item.itemName)).ToArray();

		// Made last, so the array it gets holds every prefab added above: twelve, one per
		// GameState value, which ShowPanel's Array.Find relies on.
		Make("GameNavigationController").AddComponent<GameNavigationController>().panels = panels.ToArray();
	}

	static GameObject Make(string name, params Type[] components)
	{
		return Make(null, name, components);
	}

	/// <summary>
	/// A child of parent, or a root where parent is null, with the given components.
	/// </summary>
	static GameObject Make(GameObject parent, string name, params Type[] components)
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null)
		{
			// This parent chain is what a Commands path such as Items/Juicer walks up to find a
			// match.
			gameObject.transform.parent = parent.transform;
		}
		foreach (Type component in components)
		{
			gameObject.AddComponent(component);
		}
		return gameObject;
	}

	static T Make<T>(GameObject parent, string name, params Type[] components) where T : Component
	{
		GameObject gameObject = Make(parent, name, components);
		// GetComponent<T> finds a listed component of type T or of a subclass, so naming T among
		// the components doesn't add a second one; otherwise T is added last.
		return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
	}

	static GameObject Inactive(GameObject gameObject)
	{
		// Returns the same object, so a call can be wrapped around Make or Image and its result
		// still assigned.
		gameObject.SetActive(false);
		return gameObject;
	}

	static Texture2D Art(string name)
	{
		// Each call makes a new texture, even for the same name, so no two fields share one.
		return new Texture2D(128, 128) { name = name };
	}

	/// <summary>
	/// Sets each named texture field to a blank texture of its name.
	/// </summary>
	static void Arts(object owner, params string[] fields)
	{
		foreach (string field in fields)
		{
			// GetField finds public fields only. A name with no such public field gives null, and
			// SetValue then throws and stops Build; the field must also accept a Texture2D.
			owner.GetType().GetField(field).SetValue(owner, Art(field));
		}
	}

	static GameObject Image(GameObject parent, string name, float alpha, params Type[] components)
	{
		UITexture texture = Make<UITexture>(parent, name, components);
		// The texture is named after the object; Grid later replaces it with the picture's own.
		texture.mainTexture = Art(name);
		// White keeps the texture's own colours. Alpha 0 hides a layer, such as a dish's shine,
		// wet and clean layers, until a script raises it.
		texture.color = new Color(1f, 1f, 1f, alpha);
		return texture.gameObject;
	}

	/// <summary>
	/// A hint: a picture with tweens that wait to be played.
	/// </summary>
	static GameObject Hint(GameObject parent, string name, bool active)
	{
		GameObject hint = Image(parent, name, 1f);
		Tween<TweenPosition>(hint);
		Tween<TweenRotation>(hint);
		hint.SetActive(active);
		return hint;
	}

	static T Tween<T>(GameObject gameObject) where T : UITweener
	{
		T tween = gameObject.AddComponent<T>();
		// A tweener plays while enabled, so it is switched off until a script starts it; callers
		// then set its from and to.
		tween.enabled = false;
		return tween;
	}

	/// <summary>
	/// Buttons named "0", "1"... under a grid, each with its lock overlay as child 0.
	/// </summary>
	static GameObject[] Grid(GameObject parent, string name, params string[] pictures)
	{
		GameObject grid = Make(parent, name);
		GameObject[] buttons = new GameObject[pictures.Length];
		for (int i = 0; i < pictures.Length; i++)
		{
			// Button names "0", "1" and "2" match the keys of the item dictionaries.
			buttons[i] = Image(grid, i.ToString(), 1f, typeof(BoxCollider), typeof(UIButton));
			buttons[i].GetComponent<UITexture>().mainTexture = Art(pictures[i]);
			// Lock is the button's first and only child at this point, so it is child 0.
			Image(buttons[i], "Lock", 1f);
		}
		return buttons;
	}

	static GameObject Messages(GameObject parent, string name, int count)
	{
		GameObject messages = Make(parent, name);
		for (int i = 0; i < count; i++)
		{
			Inactive(Make(messages, "Message" + i, typeof(UILabel)));
		}
		return messages;
	}

	static T Panel<T>(GameState gameState, bool isPopup) where T : BasePanel
	{
		// The object is made inactive before the panel script is added, so the script's Awake and
		// Start don't run on the prefab. They run on each copy that the controller activates.
		GameObject prefab = Inactive(new GameObject(gameState.ToString()));
		T panel = prefab.AddComponent<T>();
		panel.gameState = gameState;
		panel.isPopup = isPopup;
		// Instantiate copies these field values to each copy, and references to objects inside the
		// prefab point at the copy's own children.
		panels.Add(panel);
		return panel;
	}

	static void MainMenu()
	{
		MainMenuPanel menu = Panel<MainMenuPanel>(GameState.MainMenu, false);
		menu.soundOn = Make(menu.gameObject, "SoundOn", typeof(UITexture));
		menu.soundOff = Make(menu.gameObject, "SoundOff", typeof(UITexture));
		SurprizeBox surprizeBox = Make<SurprizeBox>(menu.gameObject, "SurprizeBox", typeof(UITexture), typeof(BoxCollider));
		Tween<TweenScale>(surprizeBox.gameObject).from = Vector3.zero;
		// Names and textures pair by index: 0 is kitchen cleanup, 1 is dish washing.
		surprizeBox.categoriesText = new[] { "Kitchen Cleanup", "Dish Washing" };
		surprizeBox.categoriesTextures = new[] { Art("kitchenCleanup"), Art("dishWashing") };
	}

	static void Selection()
	{
		SelectionScreenPanel selection = Panel<SelectionScreenPanel>(GameState.SelectionScene, false);
		// Two level buttons, "0" and "1", the keys of the selection dictionary, where "0" is
		// Kitchen Cleanup and "1" is Dish Washing.
		selection.selectionObjectsItems = Grid(selection.gameObject, "Levels", "kitchenCleanup", "dishWashing");
	}

	static void Settings(GameObject panel)
	{
		Settings settings = Make<Settings>(panel, "Settings", typeof(BoxCollider));
		settings.homeButton = Make(settings.gameObject, "HomeButton");
		settings.soundButton = Image(settings.gameObject, "SoundButton", 1f);
		settings.replayButton = Make(settings.gameObject, "ReplayButton");
		// Each of the three buttons gets a disabled tween that moves it 100 units down when
		// played.
		foreach (GameObject button in new[] { settings.homeButton, settings.soundButton, settings.replayButton })
		{
			Tween<TweenPosition>(button).to = new Vector3(0f, -100f, 0f);
		}
		settings.musicImages = new[] { Make<UITexture>(settings.gameObject, "MusicOff"), Make<UITexture>(settings.gameObject, "MusicOn") };
		settings.musicImages[0].mainTexture = Art("musicOff");
		settings.musicImages[1].mainTexture = Art("musicOn");
	}

	static void Kitchen()
	{
		KitchenCleanupPanel kitchen = Panel<KitchenCleanupPanel>(GameState.KitchenCleanup, false);
		GameObject root = kitchen.gameObject;
		// Both bars hang from the panel's root; below, the dust bin and each slot get a reference
		// to theirs.
		kitchen.trashCleaningProgressBar = Make<UIProgressBar>(root, "TrashProgressBar");
		kitchen.reArrangeProgressBar = Make<UIProgressBar>(root, "ReArrangeProgressBar");

		// Trash goes into the bin one item at a time; only the first can be picked up at first.
		kitchen.TrashCleaningObj = Make(root, "TrashCleaningObj");
		kitchen.trashGesture = Hint(kitchen.TrashCleaningObj, "TrashGesture", true);
		DustBin bin = Make<DustBin>(kitchen.TrashCleaningObj, "DustBin", typeof(BoxCollider));
		bin.TrashProgressBar = kitchen.trashCleaningProgressBar;
		// Seven messages, as many as there are trash items below.
		bin.messageBar = Messages(kitchen.TrashCleaningObj, "TrashMessages", 7);
		bin.kObj = kitchen;
		// Array order is trashItems order, so index 0, the egg, is the item whose collider and
		// hint start on.
		string[] trash = { "egg", "bananaPeel", "tissuePaper", "pizza", "plasticBottle", "apple", "brokenGlass" };
		kitchen.trashItems = new GameObject[trash.Length];
		for (int i = 0; i < trash.Length; i++)
		{
			GameObject item = Image(kitchen.TrashCleaningObj, trash[i], 1f, typeof(BoxCollider), typeof(Trash), typeof(ToolController), typeof(UIDragObject));
			item.tag = "Trash";
			item.GetComponent<BoxCollider>().enabled = i == 0;
			Tween<TweenScale>(item).to = Vector3.zero;
			// Item and bin share the parent TrashCleaningObj, so the bin's localPosition is a
			// target in the item's own space. Because the bin is never moved, the item goes to the
			// origin when this tween plays.
			Tween<TweenPosition>(item).to = bin.transform.localPosition;
			Image(item, "Hint", 1f).SetActive(i == 0);
			kitchen.trashItems[i] = item;
		}

		// Each item goes onto the slot of its name, one at a time.
		kitchen.ReArrangementObj = Make(root, "ReArrangementObj", typeof(ReArrangement));
		kitchen.arrangementGesture = Hint(kitchen.ReArrangementObj, "ArrangementGesture", false);
		kitchen.reArrangeMessageBar = Inactive(Messages(kitchen.ReArrangementObj, "ReArrangeMessages", 6));
		GameObject items = Make(kitchen.ReArrangementObj, "Items");
		GameObject slots = Make(kitchen.ReArrangementObj, "Slots");
		// Each name is used twice, once under Items and once under Slots, so Items/Juicer and
		// Slots/Juicer are distinct paths.
		string[] arrange = { "Juicer", "Glass", "Pot", "Mug", "Plate", "Knife" };
		kitchen.arrangeItems = new GameObject[arrange.Length];
		for (int i = 0; i < arrange.Length; i++)
		{
			// Items start half transparent, with their colliders off and hints hidden, while the
			// slot of the same name shows its hint from the start.
			GameObject item = Image(items, arrange[i], 0.5f, typeof(BoxCollider), typeof(UIDragObject));
			item.GetComponent<BoxCollider>().enabled = false;
			Image(item, "Hint", 1f).SetActive(false);
			kitchen.arrangeItems[i] = item;
			RepositionDetector slot = Make<RepositionDetector>(slots, arrange[i], typeof(UITexture), typeof(BoxCollider));
			slot.reArrangementProgressBar = kitchen.reArrangeProgressBar;
			slot.kObj = kitchen;
			Image(slot.gameObject, "Hint", 1f);
		}
		// Both fields refer to the one array, so a change made through either shows in the other.
		kitchen.reArrangeItems = kitchen.arrangeItems;

		// Spray, sponge and mop, in that order, over the cups' dirt and the floor's.
		GameObject wiping = kitchen.WipingUI = Make(root, "WipingUI");
		kitchen.subGridBG = Inactive(Make(wiping, "SubGridBG", typeof(UITexture)));
		kitchen.sprayObjectsItems = Grid(wiping, "SprayGrid", "spray1", "spray2", "spray3");
		kitchen.kitchenSpongeItems = Grid(wiping, "SpongeGrid", "sponge1", "sponge2", "sponge3");
		kitchen.kitchenMopObjectsItems = Grid(wiping, "MopGrid", "mop1", "mop2", "mop3");
		// Each grid object is the parent of its buttons, reached through button 0, and it starts
		// inactive.
		kitchen.SprayGrid = Inactive(kitchen.sprayObjectsItems[0].transform.parent.gameObject);
		kitchen.SpongeGrid = Inactive(kitchen.kitchenSpongeItems[0].transform.parent.gameObject);
		kitchen.MopGrid = Inactive(kitchen.kitchenMopObjectsItems[0].transform.parent.gameObject);
		// Of the three bars, only the spray bar starts active.
		kitchen.SprayProgressBar = Make(wiping, "SprayProgressBar", typeof(UIProgressBar));
		kitchen.SpongeProgressBar = Inactive(Make(wiping, "SpongeProgressBar", typeof(UIProgressBar)));
		kitchen.MopProgressBar = Inactive(Make(wiping, "MopProgressBar", typeof(UIProgressBar)));
		// Here TweenScale is listed as a component, so unlike the sponge and mop buttons' tweens
		// it starts enabled.
		kitchen.SprayButton = Image(wiping, "SprayButton", 1f, typeof(BoxCollider), typeof(TweenScale));
		kitchen.SpongeButton = Image(wiping, "SpongeButton", 1f, typeof(BoxCollider));
		kitchen.MopButton = Image(wiping, "MopButton", 1f, typeof(BoxCollider));
		// Sponge and mop start locked in look and touch: grey, no collider, and their tween off.
		foreach (GameObject button in new[] { kitchen.SpongeButton, kitchen.MopButton })
		{
			Tween<TweenScale>(button);
			button.GetComponent<BoxCollider>().enabled = false;
			button.GetComponent<UITexture>().color = Color.gray;
		}
		kitchen.sprayGesture = Hint(wiping, "SprayGesture", false);
		kitchen.spongeGesture = Hint(wiping, "SpongeGesture", false);
		kitchen.mopGesture = Hint(wiping, "MopGesture", false);

		// Spray and mop carry a GestureHandler and start inactive. Their working parts, Nozzle and
		// Brush, are children with their own colliders.
		kitchen.SprayItem = Inactive(Image(wiping, "Spray", 1f, typeof(GestureHandler), typeof(UIDragObject)));
		SprayBottle nozzle = Make<SprayBottle>(kitchen.SprayItem, "Nozzle", typeof(BoxCollider));
		nozzle.rightSpray = Make<EllipsoidParticleEmitter>(nozzle.gameObject, "RightSpray");
		nozzle.leftSpray = Make<EllipsoidParticleEmitter>(nozzle.gameObject, "LeftSpray");
		nozzle.kObj = kitchen;
		// The sponge's collider is on the sponge itself, and its Foam emitter is a child made
		// before the Sponge script is added.
		kitchen.SpongeItem = Inactive(Image(wiping, "Sponge", 1f, typeof(BoxCollider), typeof(UIDragObject)));
		Make(kitchen.SpongeItem, "Foam", typeof(EllipsoidParticleEmitter));
		kitchen.SpongeItem.AddComponent<Sponge>().kObj = kitchen;
		kitchen.MopItem = Inactive(Image(wiping, "Mop", 1f, typeof(GestureHandler), typeof(UIDragObject)));
		Make<MopBrush>(kitchen.MopItem, "Brush", typeof(BoxCollider)).kObj = kitchen;

		List<GameObject> dirt = new List<GameObject>();
		// Cups 0 to 3 stand at x = 100, 200, 300 and 400, are tagged dirtOnCup, and each has a
		// hidden Foam layer.
		for (int i = 0; i < 4; i++)
		{
			GameObject cup = Image(wiping, "Cup" + i, 1f, typeof(BoxCollider));
			cup.tag = "dirtOnCup";
			cup.transform.localPosition = new Vector3(100f * (i + 1), 0f, 0f);
			Image(cup, "Foam", 0f);
			dirt.Add(cup);
		}
		// Floor spots are tagged Dirt. dirtItems ends up with the four cups at indexes 0 to 3 and
		// the five floor spots at 4 to 8.
		for (int i = 0; i < 5; i++)
		{
			GameObject floor = Image(wiping, "Dirt" + i, 1f, typeof(BoxCollider));
			floor.tag = "Dirt";
			dirt.Add(floor);
		}
		kitchen.dirtItems = dirt.ToArray();
		// Made inactive only after its children exist, so each copy opens with the wiping stage
		// hidden.
		wiping.SetActive(false);
		kitchen.nextButton = Inactive(Make(root, "NextButton", typeof(UITexture)));

		// Nine fields, three per tool, one for each grid button picture above.
		Arts(kitchen, "spray1", "spray2", "spray3", "sponge1", "sponge2", "sponge3", "mop1", "mop2", "mop3");
		// Settings is built under both work panels, so each copy has its own.
		Settings(root);
	}

	static void Dish()
	{
		DishWashingPanel dish = Panel<DishWashingPanel>(GameState.DishWashing, false);
		GameObject root = dish.gameObject;
		dish.mockLocation = Make(root, "MockLocation");
		// Dishes slide in from here, x = 900, to their place at x = -300.
		dish.mockLocation.transform.localPosition = new Vector3(900f, 0f, 0f);
		dish.sinkCollider = Make(root, "SinkCollider", typeof(BoxCollider));
		// The sink sits at y = -100, where the soap drop's tween also ends.
		dish.sinkCollider.transform.localPosition = new Vector3(0f, -100f, 0f);
		// The bubbles start invisible but still have a collider.
		dish.sinkBubbles = Image(root, "Bubbles", 0f, typeof(BoxCollider));
		GameObject tub = Make(root, "Tub", typeof(BoxCollider));
		tub.transform.localPosition = new Vector3(500f, -200f, 0f);
		Make(tub, "TubBack");
		Make(tub, "TubInside");
		dish.tapParticles = Make(root, "TapWater", typeof(EllipsoidParticleEmitter));
		dish.progressBar = Make<UIProgressBar>(root, "ProgressBar");
		dish.nextButton = Inactive(Make(root, "NextButton", typeof(UITexture)));
		dish.itemGesture = Hint(root, "ItemGesture", false);
		dish.waterGesture = Hint(root, "WaterGesture", false);
		dish.soapGesture = Hint(root, "SoapGesture", false);
		dish.tubGesture = Hint(root, "TubGesture", false);
		dish.spongeGesture = Hint(root, "SpongeGesture", false);

		// A dish's layers: 0 and 1 its dirt, 2 its shine after drying, 3 wet, 4 clean; then its drops.
		dish.movableObjects = new GameObject[4];
		for (int i = 0; i < dish.movableObjects.Length; i++)
		{
			GameObject item = Image(root, "Dish" + i, 1f, typeof(BoxCollider), typeof(ToolController), typeof(UIDragObject));
			item.transform.localPosition = new Vector3(-300f, 0f, 0f);
			item.GetComponent<ToolController>().initial_pos_flag = true;
			item.AddComponent<ItemToWash>().dObj = dish;
			TweenPosition slideIn = Tween<TweenPosition>(item);
			// from is a copy of the Vector3 taken now, so moving mockLocation later doesn't change
			// where the slide starts.
			slideIn.from = dish.mockLocation.transform.localPosition;
			slideIn.to = item.transform.localPosition;
			// When the slide finishes, the tween sends SeeToolInitialPosition to the dish itself.
			slideIn.eventReceiver = item;
			slideIn.callWhenFinished = "SeeToolInitialPosition";
			Image(item, "Dirt", 1f);
			Image(item, "Stains", 1f);
			Image(item, "Shine", 0f);
			Image(item, "Wet", 0f);
			Image(item, "Clean", 0f);
			Image(item, "WaterDrops", 1f, typeof(BoxCollider));
			dish.movableObjects[i] = item;
		}

		// The field sprayButton holds the object named SoapButton; the sponge button is the only
		// one of the three active from the start.
		dish.sprayButton = Inactive(Image(root, "SoapButton", 1f, typeof(BoxCollider)));
		dish.spongeButton = Image(root, "SpongeButton", 1f, typeof(BoxCollider));
		dish.towelButton = Inactive(Image(root, "TowelButton", 1f, typeof(BoxCollider)));
		// As in the kitchen, all three start grey, with no collider and a disabled tween.
		foreach (GameObject button in new[] { dish.sprayButton, dish.spongeButton, dish.towelButton })
		{
			Tween<TweenScale>(button);
			button.GetComponent<BoxCollider>().enabled = false;
			button.GetComponent<UITexture>().color = Color.gray;
		}
		dish.subGridBG = Inactive(Make(root, "SubGridBG", typeof(UITexture)));
		dish.soapObjectsItems = Grid(root, "SoapGrid", "soap1", "soap2", "soap3");
		dish.spongeObjectsItems = Grid(root, "SpongeGrid", "sponge1", "sponge2", "sponge3");
		dish.towelObjectsItems = Grid(root, "TowelGrid", "towel1", "towel2", "towel3");
		dish.SprayGrid = Inactive(dish.soapObjectsItems[0].transform.parent.gameObject);
		dish.SpongeGrid = Inactive(dish.spongeObjectsItems[0].transform.parent.gameObject);
		dish.TowelGrid = Inactive(dish.towelObjectsItems[0].transform.parent.gameObject);

		// The soap bottle pours over the bubbles; its drop falls when the pour ends.
		dish.sprayOnScreen = Image(root, "Spray2", 1f, typeof(GestureHandler), typeof(BoxCollider), typeof(ToolController), typeof(UIDragObject));
		Soap soap = Make<Soap>(dish.sprayOnScreen, "Soap", typeof(BoxCollider));
		soap.dObj = dish;
		// PourLocation is a child of the panel root, not of the bottle, and stands at (0, 200).
		soap.mockLocation = Make(root, "PourLocation");
		soap.mockLocation.transform.localPosition = new Vector3(0f, 200f, 0f);
		dish.Drop = Image(root, "Drop", 1f);
		// The drop's texture is switched off, so the drop is hidden while its object stays active;
		// its tween ends at the sink's height.
		dish.Drop.GetComponent<UITexture>().enabled = false;
		Tween<TweenPosition>(dish.Drop).to = new Vector3(0f, -100f, 0f);
		soap.Drops = new[] { dish.Drop };
		// Three colours, as many as there are soap buttons.
		dish.dropColor = new[] { new Color(1f, 1f, 0.4f), new Color(0.4f, 1f, 0.6f), new Color(1f, 0.5f, 0.7f) };
		TweenRotation pour = Tween<TweenRotation>(dish.sprayOnScreen);
		// A 120 degree turn about z; when it ends, DropsOn is sent to the Soap child.
		pour.to = new Vector3(0f, 0f, 120f);
		pour.eventReceiver = soap.gameObject;
		pour.callWhenFinished = "DropsOn";
		// Made inactive only after its tween is set, like the other two on-screen tools.
		dish.sprayOnScreen.SetActive(false);
		dish.spongeOnScreen = Image(root, "Sponge2", 1f, typeof(BoxCollider), typeof(ToolController), typeof(UIDragObject));
		Make(dish.spongeOnScreen, "Foam", typeof(EllipsoidParticleEmitter));
		dish.spongeOnScreen.AddComponent<Sponge2>().dObj = dish;
		dish.spongeOnScreen.SetActive(false);
		dish.towelOnScreen = Image(root, "Towel", 1f, typeof(BoxCollider), typeof(ToolController));
		dish.towelOnScreen.AddComponent<Towel>().dObj = dish;
		dish.towelOnScreen.SetActive(false);

		// Nine texture fields of the dish panel, each filled with a texture of its own name.
		Arts(dish, "soapTexture1", "soapTexture2", "soapTexture3", "spongeTexture1", "spongeTexture2", "spongeTexture3",
			"towelTexture1", "towelTexture2", "towelTexture3");
		Settings(root);
	}

	static void Final()
	{
		FinalScreen final = Panel<FinalScreen>(GameState.FinalScreen, false);
		GameObject root = final.gameObject;
		final.kitchenCleanupObject = Inactive(Make(root, "KitchenCleanupDone", typeof(UITexture)));
		final.dishWashingObject = Inactive(Make(root, "DishWashingDone", typeof(UITexture)));
		final.UIAnimationButton = Inactive(Make(root, "NextLevelButton", typeof(UITexture)));
		final.unlockNextLevelButton = Inactive(Make(root, "UnlockNextLevelButton", typeof(UITexture)));
		final.kitchenCleanupTexture = Art("kitchenCleanup");
		GameObject buttons = Make(root, "Buttons");
		// offButton holds the Buttons parent, so the camera button under it goes with it; onButton
		// holds the share logo, which starts hidden.
		final.offButton = new[] { buttons };
		final.onButton = new[] { Inactive(Make(root, "ShareLogo", typeof(UITexture))) };
		CaptureScreenShot camera = Make<CaptureScreenShot>(buttons, "CameraButton", typeof(UITexture), typeof(BoxCollider));
		camera.cameraFlashObject = Inactive(Make(root, "CameraFlash", typeof(UITexture)));
		camera.buttons = new[] { buttons, final.UIAnimationButton, final.unlockNextLevelButton };
		camera.zalvoVoLogo = Inactive(Make(root, "StudioLogo", typeof(UITexture)));
		camera.gameLogo = Inactive(Make(root, "GameLogo", typeof(UITexture)));
	}

	static void Popups()
	{
		RateScript rate = Panel<RateScript>(GameState.RateUs, true);
		rate.emptyStar = Art("emptyStar");
		rate.fullStar = Art("fullStar");
		rate.starsRoot = Make(rate.gameObject, "Stars");
		for (int i = 1; i <= 5; i++)
		{
			// Stars are named "1" to "5", so a path such as Stars/3 finds the third.
			Make(rate.starsRoot, i.ToString(), typeof(UITexture), typeof(BoxCollider));
		}

		StorePanel store = Panel<StorePanel>(GameState.Store, true);
		store.itemsTextures = new[] { Art("kitchenCleanup"), Art("eggsCategory"), Art("baconsCategory") };
		store.watchVideoButtons = new[] { Make<UITexture>(store.gameObject, "CategoryOneButton", typeof(UIButton)) };
		store.buyButton = Make<UIButton>(store.gameObject, "BuyButton", typeof(UITexture));
		store.watchButtonGreyed = Art("watchButtonGreyed");
		store.buyButtonGreyed = Art("buyButtonGreyed");

		Panel<PrivacyPolicy>(GameState.PrivacyPolicy, true);
		Panel<DailyBonusPopup>(GameState.dailyBonusPopup, true);

		WatchVideoPopup watchVideo = Panel<WatchVideoPopup>(GameState.WatchVideoPopUp, true);
		watchVideo.imageHolder = Make<UITexture>(watchVideo.gameObject, "Image");
		watchVideo.imageName = Make<UILabel>(watchVideo.gameObject, "Name");

		CongratzPopup congratz = Panel<CongratzPopup>(GameState.Congratulations, true);
		congratz.imageHolder = Make<UITexture>(congratz.gameObject, "Image");
		congratz.imageName = Make<UILabel>(congratz.gameObject, "Name");
		// Each congratulations popup has a disabled fade to alpha 0 on its own root.
		Tween<TweenAlpha>(congratz.gameObject).to = 0f;

		StoreCongratzPopup storeCongratz = Panel<StoreCongratzPopup>(GameState.StoreCongratulations, true);
		Tween<TweenAlpha>(storeCongratz.gameObject).to = 0f;
	}
}

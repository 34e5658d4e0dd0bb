using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using GameState = GameNavigationController.GameState;

// The game's world is static, as the engine's is: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game from the example's scene in a fresh data folder, drives it with the
/// example's commands, and ends it. A logged exception or a message without receiver fails it.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	protected readonly string dataPath = Directory.CreateTempSubdirectory("game").FullName;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
		Console.SetOut(output);
	}

	protected string Output
	{
		get { return output.ToString(); }
	}

	protected static GameManager Game
	{
		get { return Singleton<GameManager>.Instance; }
	}

	protected void Start()
	{
		Scene.Build();
		World.Frame(Commands.FrameTime);
	}

	/// <summary>
	/// Ends the process and starts the game again on the same saved data.
	/// </summary>
	protected void Restart()
	{
		World.End();
		Start();
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Commands.Run(line);
		}
	}

	protected static GameObject Find(string path)
	{
		return Commands.Find(path);
	}

	protected static T Get<T>(string path)
	{
		return Find(path).GetComponent<T>();
	}

	/// <summary>
	/// Whether the object is switched on, even where its parent is off for now.
	/// </summary>
	protected static bool Shows(string path)
	{
		return Find(path).activeSelf;
	}

	protected static bool IsOpen(GameState gameState)
	{
		return UnityEngine.Object.FindObjectsOfType<BasePanel>().Any(panel => panel.gameState == gameState);
	}

	protected void OpenKitchen()
	{
		Run("call MainMenu PlayButtonPressed", "call SelectionScene CleanupDelay", "wait 1.6");
	}

	protected void OpenDishWashing()
	{
		Run("call MainMenu PlayButtonPressed", "call SelectionScene OnSelectionButtonClicked Levels/1");
	}

	protected void ClearTrash()
	{
		foreach (string trash in new[] { "egg", "bananaPeel", "tissuePaper", "pizza", "plasticBottle", "apple", "brokenGlass" })
		{
			Run("touch " + trash + " DustBin");
		}
	}

	protected void Rearrange()
	{
		foreach (string item in new[] { "Juicer", "Glass", "Pot", "Mug", "Plate", "Knife" })
		{
			Run("touch Items/" + item + " Slots/" + item);
		}
	}

	/// <summary>
	/// Picks the tool's first style and wipes each dirt with it.
	/// </summary>
	protected void Wipe(string tool, string brush, string dirt, int count, int frames)
	{
		Run("call KitchenCleanup " + tool + "ButtonPressed", "call KitchenCleanup On" + tool + "ButtonPressed " + tool + "Grid/0");
		for (int i = 0; i < count; i++)
		{
			Run("touch " + brush + " " + dirt + i + " " + frames);
		}
	}

	protected void WashDish(int dish)
	{
		Run("touch Dish" + dish + " SinkCollider", "call DishWashing TapButtonPressed", "wait 7",
			"call DishWashing SprayButtonPressed", "call DishWashing OnSoapButtonPressed SoapGrid/0", "touch Spray2/Soap Bubbles", "wait 3.5",
			"call DishWashing SpongeButtonPressed", "call DishWashing OnSpongeButtonPressed SpongeGrid/0", "touch Sponge2 Bubbles 300",
			"call DishWashing TapButtonPressed", "wait 7",
			"call DishWashing TowelButtonPressed", "call DishWashing OnTowelButtonPressed TowelGrid/0", "touch Towel Dish" + dish + "/WaterDrops 300",
			"touch Dish" + dish + " Tub", "wait 2");
	}

	public void Dispose()
	{
		World.End();
		Console.SetOut(console);
		Directory.Delete(dataPath, true);
		Assert.DoesNotContain("Exception", output.ToString());
		Assert.DoesNotContain("no receiver", output.ToString());
	}
}

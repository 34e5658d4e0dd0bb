using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one panel per GameState from its prefab and keeps the way back. navigationStack holds
/// the states beneath the one showing.
/// </summary>
public class GameNavigationController : Singleton<GameNavigationController>
{
	public enum GameState
	{
		MainMenu, SelectionScene, KitchenCleanup, DishWashing, FinalScreen, RateUs, Store, PrivacyPolicy,
		dailyBonusPopup, WatchVideoPopUp, Congratulations, StoreCongratulations
	}

	public BasePanel[] panels;

	private GameState currentState;
	private Stack<GameState> navigationStack = new Stack<GameState>();
	// The open panels, bottom first; the last one is showing.
	private List<BasePanel> openPanels = new List<BasePanel>();

	void Start ()
	{
		PushPanel (GameState.MainMenu);
	}

	/// <summary>
	/// Shows a new instance of the state's prefab, so its Start runs afresh. A full panel closes
	/// the panels it covers; a popup leaves them open.
	/// </summary>
	public void PushPanel(GameState gameState)
	{
		if (openPanels.Count > 0)
		{
			navigationStack.Push (currentState);
		}
		BasePanel panel = ShowPanel (gameState);
		if (!panel.isPopup)
		{
			while (openPanels.Count > 1)
			{
				ClosePanel (0);
			}
		}
	}

	/// <summary>
	/// Closes the showing panel and shows the one beneath it, anew where it was closed.
	/// </summary>
	public void PopMenu()
	{
		if (navigationStack.Count > 0)
		{
			PopMenuToState (navigationStack.Peek ());
		}
	}

	/// <summary>
	/// Closes panels until gameState shows, or the stack is empty.
	/// </summary>
	public void PopMenuToState(GameState gameState)
	{
		while (currentState != gameState && navigationStack.Count > 0)
		{
			if (IsShowing (currentState))
			{
				ClosePanel (openPanels.Count - 1);
			}
			currentState = navigationStack.Pop ();
		}
		if (!IsShowing (currentState))
		{
			ShowPanel (currentState);
		}
	}

	public GameState NavigationStackPeek()
	{
		return navigationStack.Peek ();
	}

	private BasePanel ShowPanel(GameState gameState)
	{
		BasePanel prefab = System.Array.Find (panels, p => p.gameState == gameState);
		GameObject panelObject = (GameObject) Instantiate (prefab.gameObject);
		panelObject.SetActive (true);
		BasePanel panel = panelObject.GetComponent<BasePanel> ();
		openPanels.Add (panel);
		currentState = gameState;
		return panel;
	}

	// Whether the open panel on top is the state's; a panel that a full panel covered is closed.
	private bool IsShowing(GameState gameState)
	{
		return openPanels.Count > 0 && openPanels[openPanels.Count - 1].gameState == gameState;
	}

	private void ClosePanel(int index)
	{
		Destroy (openPanels[index].gameObject);
		openPanels.RemoveAt (index);
	}
}

using UnityEngine;

public class PrivacyPolicy : BasePanel {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Returns all the way to the main menu instead of popping one panel.
	/// </summary>
	public void OKButtonPressed()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenuToState (GameNavigationController.GameState.MainMenu);
	}
}

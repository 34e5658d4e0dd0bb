using UnityEngine;

public class DailyBonusPopup : BasePanel 
{
	// Use this for initialization
	void Start () 
	{		
	
	}
	
	// On close panel
	public void OnCloseButtonClicked()
	{
		// Plays the click, then pops this popup through the navigation controller.
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenu();  
	}
}

/*
 * Runs the settings menu. A click toggles settingsOut and slides the home, sound and replay
 * buttons out or back with their position tweens. The sound button mutes or unmutes all audio
 * through AudioListener.volume and swaps its icon. Home pops navigation to the main menu, and
 * replay pops to the state on top of the stack. Each action plays the click sound first.
 */
using UnityEngine;

public class Settings : MonoBehaviour {

	public GameObject homeButton;
	public GameObject soundButton;
	public GameObject replayButton;

	private bool settingsOut;
	public UITexture[] musicImages;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnClick ()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		if (!settingsOut) {
			settingsOut = true;
			homeButton.GetComponent<TweenPosition> ().PlayForward ();
			soundButton.GetComponent<TweenPosition> ().PlayForward ();
			replayButton.GetComponent<TweenPosition> ().PlayForward ();
		} else if (settingsOut) {
			settingsOut = false;
			homeButton.GetComponent<TweenPosition> ().PlayReverse ();
			soundButton.GetComponent<TweenPosition> ().PlayReverse ();
			replayButton.GetComponent<TweenPosition> ().PlayReverse ();
		}
	}

	public void SoundButtonPressed ()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		// Only a volume of exactly zero counts as muted. musicImages needs at least two entries:
		// index 1 is shown when sound is on and index 0 when it is muted.
		if (AudioListener.volume == 0.0f) {
			AudioListener.volume = 1.0f;
			soundButton.GetComponent<UITexture> ().mainTexture  = musicImages [1].mainTexture;

		} else {
			AudioListener.volume = 0.0f;
			soundButton.GetComponent<UITexture> ().mainTexture  = musicImages [0].mainTexture;
		}

	}

	public void HomeButtonPressed ()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.GameState.MainMenu);
	}

	public void ReplayButtonPressed ()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound();
		GameNavigationController.Instance.PopMenuToState(GameNavigationController.Instance.NavigationStackPeek());
	}
}

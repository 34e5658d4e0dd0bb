/*
 * Closes itself: five seconds after Start it plays its fade tween, then pops off the navigation
 * stack one second later.
 */
using UnityEngine;

public class StoreCongratzPopup : BasePanel {

	// Use this for initialization
	void Start () {

		Invoke ("HidePopup", 5.0f);
	}

	void HidePopup()
	{
		gameObject.GetComponent<TweenAlpha> ().PlayForward ();
		Invoke ("PopPanel", 1.0f);
	}

	void PopPanel()
	{
		GameNavigationController.Instance.PopMenu ();
	}
}

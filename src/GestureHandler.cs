/*
 * Shows and hides hint textures for drag tools, picking the hint by the tool's own object name. On
 * enable, "Spray2" resets and shows the dish panel's soap hint. When pressed, "Spray", "Mop" and
 * "Spray2" each hide their hint, and they show it again on release. Other names do nothing.
 */
using UnityEngine;

public class GestureHandler : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable ()
	{
		if (gameObject.name == "Spray2") {
			// Each line calls FindObjectOfType again, so a DishWashingPanel must be in the scene.
			FindObjectOfType<DishWashingPanel> ().soapGesture.GetComponent<UITexture> ().enabled = true;
			FindObjectOfType<DishWashingPanel> ().soapGesture.SetActive (true);
			FindObjectOfType<DishWashingPanel> ().soapGesture.GetComponent<TweenPosition> ().ResetToBeginning ();
			FindObjectOfType<DishWashingPanel> ().soapGesture.GetComponent<TweenRotation>().ResetToBeginning();
		}
	}

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			if (gameObject.name == "Spray") {
				FindObjectOfType<KitchenCleanupPanel> ().sprayGesture.GetComponent<UITexture> ().enabled = false;
			} else if (gameObject.name == "Mop") {
				FindObjectOfType<KitchenCleanupPanel> ().mopGesture.GetComponent<UITexture> ().enabled = false;
			} else if (gameObject.name == "Spray2") {
				FindObjectOfType<DishWashingPanel> ().soapGesture.GetComponent<UITexture> ().enabled = false;
			}
		} else {
			if (gameObject.name == "Spray") {
				FindObjectOfType<KitchenCleanupPanel> ().sprayGesture.GetComponent<UITexture> ().enabled = true;
			} else if (gameObject.name == "Mop") {
				FindObjectOfType<KitchenCleanupPanel> ().mopGesture.GetComponent<UITexture> ().enabled = true;
			} else if (gameObject.name == "Spray2") {
				FindObjectOfType<DishWashingPanel> ().soapGesture.GetComponent<UITexture> ().enabled = true;
			}

		}
	}
}

/*
 * Marks the target slot for a kitchen object. When an object with the same name enters, the slot
 * hides its texture and collider, makes the object fully opaque, adds one sixth to the
 * rearrangement bar, moves the panel to the next arrangement item, and shows the message child for
 * that name. Pressing hides the slot's hint child, and releasing shows it again after one second.
 */
using UnityEngine;

public class RepositionDetector : MonoBehaviour {

	public UIProgressBar reArrangementProgressBar;
	public KitchenCleanupPanel kObj;
	private bool pressed;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		// Matching uses the exact object name, so the dragged object and this slot must share a
		// name.
		if (other.gameObject.name == this.gameObject.name) {

			Singleton<SoundManager>.Instance.PlayItemPlaceSoundSound();
			kObj.arrangementGesture.SetActive(false);
			this.gameObject.GetComponent<UITexture>().enabled = false;
			// With the collider off, no later match can count twice.
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			other.gameObject.GetComponent<UITexture>().color = new Color(1f,1f,1f,1f);


			// Six matches take the bar from 0 to 1.
			reArrangementProgressBar.value += 1.0f / 6.0f;

			this.gameObject.transform.GetChild(0).gameObject.SetActive(false);

			// The index stays at the last slot, and NextArrangeItem is called either way.
			if (kObj.arrangeSequence < kObj.arrangeItems.Length - 1) {
				kObj.arrangeSequence++;
			}
			kObj.NextArrangeItem ();

			if(this.gameObject.name == "Glass") {
				kObj.reArrangeMessageBar.transform.GetChild(1).gameObject.SetActive(true);
			} else if(this.gameObject.name == "Juicer") {
				kObj.reArrangeMessageBar.transform.GetChild(0).gameObject.SetActive(true);
			} else if(this.gameObject.name == "Knife") {
				kObj.reArrangeMessageBar.transform.GetChild(5).gameObject.SetActive(true);
			} else if(this.gameObject.name == "Mug") {
				kObj.reArrangeMessageBar.transform.GetChild(3).gameObject.SetActive(true);
			} else if(this.gameObject.name == "Plate") {
				kObj.reArrangeMessageBar.transform.GetChild(4).gameObject.SetActive(true);
			} else if(this.gameObject.name == "Pot" ) {
				kObj.reArrangeMessageBar.transform.GetChild(2).gameObject.SetActive(true);
			}
		}
	}

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			pressed = true;
			this.gameObject.transform.GetChild (0).GetComponent<UITexture> ().enabled = false;
		} else {
			pressed = false;
			// turnGestureOn checks pressed when the delay ends, so pressing again within the
			// second keeps the hint hidden.
			Invoke("turnGestureOn", 1.0f);
		}
	}

	void turnGestureOn ()
	{
		if (!pressed) {
			this.gameObject.transform.GetChild (0).GetComponent<UITexture> ().enabled = true;
		}
	}
}

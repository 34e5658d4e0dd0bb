/*
 * Handles trash dropped into the bin: when an object tagged "Trash" enters this trigger, it plays
 * the place sound, locks the item, plays its scale and position tweens, moves the kitchen panel to
 * the next trash item, fills the trash bar a step, and shows the message for that item's name.
 */
using UnityEngine;

public class DustBin : MonoBehaviour {

	public UIProgressBar TrashProgressBar;
	public GameObject messageBar;
	public KitchenCleanupPanel kObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Trash") {
			
			Singleton<SoundManager>.Instance.PlayItemPlaceSoundSound();
			other.gameObject.GetComponent<UIDragObject> ().enabled = false;
			
			other.gameObject.transform.GetChild (0).gameObject.SetActive (false);

			// The index stops at the last array slot, but NextTrashItem is still called; with 7
			// items it climbs 0 to 6 and then stays at 6.
			if (kObj.trashSequence < kObj.trashItems.Length - 1) {
				kObj.trashSequence++;
			}
			kObj.NextTrashItem ();
			
			other.gameObject.GetComponent<ToolController> ().enabled = false;
			// With its collider off, the item can no longer raise trigger events, so it cannot be
			// counted twice.
			other.gameObject.GetComponent<BoxCollider>().enabled = false;

			other.gameObject.GetComponent<TweenScale> ().PlayForward ();
			other.gameObject.GetComponent<TweenPosition> ().PlayForward ();

			// Seven deposits take the bar from 0 to 1.
			TrashProgressBar.value += 1.0f / 7.0f;

			// Names not listed here show no message.
			if(other.gameObject.name == "egg") {
				messageBar.transform.GetChild(0).gameObject.SetActive(true);
			} else if(other.gameObject.name == "bananaPeel") {
				messageBar.transform.GetChild(1).gameObject.SetActive(true);
			} else if(other.gameObject.name == "tissuePaper") {
				messageBar.transform.GetChild(2).gameObject.SetActive(true);
			} else if(other.gameObject.name == "pizza") {
				messageBar.transform.GetChild(3).gameObject.SetActive(true);
			} else if(other.gameObject.name == "plasticBottle") {
				messageBar.transform.GetChild(4).gameObject.SetActive(true);
			} else if(other.gameObject.name == "apple") {
				messageBar.transform.GetChild(5).gameObject.SetActive(true);
			} else if(other.gameObject.name == "brokenGlass") {
				messageBar.transform.GetChild(6).gameObject.SetActive(true);
			}
		}
	}
}

/*
 * Moves a dish through the washing stages by trigger contact, with the panel's gameFlow as the
 * stage gate. On "SinkCollider" at gameFlow 0, the item snaps into place and stops dragging, the
 * water hint replaces the item hint, and gameFlow becomes 1. On "Tub" at gameFlow 6, it snaps to
 * the tub's second child and then either fetches another item or shows the next button.
 */
using UnityEngine;

public class ItemToWash : MonoBehaviour {

	public DishWashingPanel dObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "SinkCollider" && dObj.gameFlow == 0) {
			Singleton<SoundManager>.Instance.StopInGameLoop();
			EmitShineParticles.Instance.EmitTheParticles();
			dObj.itemGesture.SetActive(false);
			dObj.waterGesture.GetComponent<UITexture> ().enabled = true;
			dObj.waterGesture.SetActive (true);
			dObj.waterGesture.GetComponent<TweenPosition> ().ResetToBeginning ();
			Singleton<SoundManager>.Instance.PlayItemPlaceSoundSound();
			this.gameObject.transform.position = other.gameObject.transform.position;
			this.gameObject.GetComponent<ToolController>().enabled = false;
			this.gameObject.GetComponent<UIDragObject>().enabled = false;
			dObj.gameFlow = 1;
			// Turning off the sink collider stops this block from running again for the same sink.
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
		}
		if (other.gameObject.name == "Tub" && dObj.gameFlow == 6) {
			Singleton<SoundManager>.Instance.StopInGameLoop();
			EmitShineParticles.Instance.EmitTheParticles();
			dObj.tubGesture.SetActive(false);
			Singleton<SoundManager>.Instance.PlayItemPlaceSoundSound();
			this.gameObject.transform.position = other.gameObject.transform.GetChild(1).transform.position;
			this.gameObject.GetComponent<UIDragObject>().enabled = false;
			// Below 3 the next item is fetched after one second; at exactly 3 the next button
			// appears; above 3 neither happens.
			if(dObj.washNum < 3) {
				Invoke("FetchNextItem", 1.0f);
			} else if( dObj.washNum == 3) {
				dObj.nextButton.SetActive(true);
			}
		}
	}

	void FetchNextItem ()
	{
		print ("fetching next item");
		dObj.FetchNextItem ();
	}

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			dObj.itemGesture.GetComponent<UITexture> ().enabled = false;
			dObj.tubGesture.GetComponent<UITexture> ().enabled = false;
		} else {
			dObj.itemGesture.GetComponent<UITexture> ().enabled = true;
			dObj.tubGesture.GetComponent<UITexture> ().enabled = true;
		}
	}
}

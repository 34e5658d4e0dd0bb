/*
 * Wipes dirt by fading it while the mop stays over it. Update hides the mop hint once progress
 * passes 1 and finishes the task once it passes 5.
 */
using UnityEngine;

public class MopBrush : MonoBehaviour {

	public KitchenCleanupPanel kObj;
	private bool trigger = true;

	void OnEnable ()
	{
		kObj.mopGesture.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {

		// trigger lets this block run only once; a patch starting at alpha 1 gives 200 steps of
		// 0.005, about 1.0 progress.
		if(kObj.mopProgress > 5.0f && trigger) {
			trigger = false;
			Singleton<SoundManager>.Instance.StopInGameLoop();
			EmitShineParticles.Instance.EmitTheParticles();
			this.gameObject.transform.parent.GetComponent<UIDragObject>().enabled = false;
			kObj.WipingUI.SetActive(false);
			kObj.nextButton.SetActive(true);
		}
		if(kObj.mopProgress > 1.0f && kObj.mopGesture.activeInHierarchy) {
			kObj.mopGesture.SetActive(false);
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "Dirt") {
			if (other.gameObject.GetComponent<UITexture> ().color.a >  0.0f) {
				// Each physics step inside the dirt takes 0.005 off its alpha and adds the same to
				// mopProgress.
				other.gameObject.GetComponent<UITexture> ().color -= new Color (0.0f, 0.0f, 0.0f, 0.005f);
				kObj.mopProgress += 0.005f;
			}
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Dirt") {

			Singleton<SoundManager>.Instance.PlayTowelSound();
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "Dirt") {
			Singleton<SoundManager>.Instance.StopInGameLoop();
		}
	}
}

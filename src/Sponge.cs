/*
 * Scrubs dirt off a cup on the kitchen panel. Entering "dirtOnCup" plays the soap sound. While
 * inside, each physics step fades the dirt and its first child by 0.01 alpha, adds 0.01 to
 * spongeProgress and turns on the child particle emitter. Leaving stops the loop and the
 * particles. Update hides the sponge hint once progress passes 1.
 */
using UnityEngine;

public class Sponge : MonoBehaviour {

	public KitchenCleanupPanel kObj;

	void OnEnable ()
	{
		kObj.spongeGesture.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if (kObj.spongeProgress > 1.0f && kObj.spongeGesture.activeInHierarchy) {
			kObj.spongeGesture.SetActive (false);
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "dirtOnCup") {
			// Alpha is checked before it is reduced, so a patch starting at alpha 1 gives about
			// 100 steps, or 1.0 progress, before it stops counting.
			if (other.gameObject.GetComponent<UITexture> ().color.a > 0.0f) {
				other.gameObject.GetComponent<UITexture> ().color -= new Color (0.0f, 0.0f, 0.0f, 0.01f);
				other.gameObject.transform.GetChild (0).gameObject.GetComponent<UITexture> ().color -= new Color (0.0f, 0.0f, 0.0f, 0.01f);
				kObj.spongeProgress += 0.01f;
				this.gameObject.transform.GetChild (0).GetComponent<EllipsoidParticleEmitter>().emit = true;
			}
		}
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "dirtOnCup") {
			
			Singleton<SoundManager>.Instance.PlaySoapSound();
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "dirtOnCup") {
			Singleton<SoundManager>.Instance.StopInGameLoop();
			this.gameObject.transform.GetChild (0).GetComponent<EllipsoidParticleEmitter> ().emit = false;
		}
	}

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			kObj.spongeGesture.GetComponent<UITexture>().enabled = false;
		} else {
			kObj.spongeGesture.GetComponent<UITexture>().enabled = true;
		}
	}



}

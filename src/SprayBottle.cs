/*
 * Sprays cleaner onto cup dirt on the kitchen panel. While inside "dirtOnCup", the bottle's parent
 * is compared with the dirt on x. If the parent is to the left, the right emitter fires and the
 * parent turns 180 degrees on y. If it is to the right, the left emitter fires and the rotation
 * goes back to zero. Leaving turns both emitters off.
 */
using UnityEngine;

public class SprayBottle : MonoBehaviour {

	public EllipsoidParticleEmitter rightSpray;
	public EllipsoidParticleEmitter leftSpray;
	public KitchenCleanupPanel kObj;

	void OnEnable()
	{
		kObj.sprayGesture.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if (kObj.sprayProgress > 1.0f && kObj.sprayGesture.activeInHierarchy) {
			kObj.sprayGesture.SetActive (false);
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "dirtOnCup") {

			// When the x values are equal, neither branch matches and nothing changes on that
			// step.
			if (this.gameObject.transform.parent.transform.position.x < other.gameObject.transform.position.x) {
				rightSpray.emit = true;
				leftSpray.emit = false;
				this.gameObject.transform.parent.transform.eulerAngles = new Vector3 (0.0f, 180.0f, 0.0f);
				// The dirt's child gains 0.01 alpha per step, up to 1. From alpha 0, 100 steps add
				// 1.0 to sprayProgress, enough for Update to hide the hint.
				if (other.gameObject.transform.GetChild (0).GetComponent<UITexture> ().color.a < 1.0f) {
					other.gameObject.transform.GetChild (0).GetComponent<UITexture> ().color += new Color (0.0f, 0.0f, 0.0f, 0.01f);
					kObj.sprayProgress += 0.01f;
				}

			} else if (this.gameObject.transform.parent.transform.position.x > other.gameObject.transform.position.x) {
				rightSpray.emit = false;
				leftSpray.emit = true;
				this.gameObject.transform.parent.transform.eulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
				if (other.gameObject.transform.GetChild (0).GetComponent<UITexture> ().color.a < 1.0f) {
					other.gameObject.transform.GetChild (0).GetComponent<UITexture> ().color += new Color (0.0f, 0.0f, 0.0f, 0.01f);
					kObj.sprayProgress += 0.01f;
				}
			}
		}
	}

	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "dirtOnCup") {
			Singleton<SoundManager>.Instance.StopInGameLoop();
			rightSpray.emit = false;
			leftSpray.emit = false;
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "dirtOnCup") {
			
			Singleton<SoundManager>.Instance.PlaySpraySound();
		}
	}
}

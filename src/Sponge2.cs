/*
 * Scrubs soap into bubbles on the dish-washing panel. While inside "Bubbles", each physics step
 * raises the bubbles' alpha and the panel's progress bar by 0.003. Once the alpha is full, the
 * same contact ends the stage: gameFlow becomes 4, the sponge grid, tool and button are hidden or
 * greyed, the bar goes back to 0, and the water hint appears. On enable the sponge hint is reset
 * and shown, and Update hides it past 0.3 progress.
 */
using UnityEngine;

public class Sponge2 : MonoBehaviour {

	public DishWashingPanel dObj;

	void OnEnable ()
	{
		dObj.spongeGesture.GetComponent<UITexture> ().enabled = true;
		dObj.spongeGesture.SetActive (true);
		dObj.spongeGesture.GetComponent<TweenPosition> ().ResetToBeginning ();
		dObj.spongeGesture.GetComponent<TweenRotation>().ResetToBeginning();
	}
	
	// Update is called once per frame
	void Update () {
		if (dObj.progressBar.value > 0.3f && dObj.spongeGesture.activeInHierarchy) {
			dObj.spongeGesture.SetActive (false);
		}
	}

	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.name == "Bubbles") {
			// From alpha 0, about 334 steps of 0.003 are needed to reach 1.
			if (other.gameObject.GetComponent<UITexture> ().color.a < 1.0f) {
				other.gameObject.GetComponent<UITexture> ().color += new Color (0.0f, 0.0f, 0.0f, 0.003f);
				dObj.progressBar.value += 0.003f;
			} else if (other.gameObject.GetComponent<UITexture> ().color.a > 0.999) {
				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				dObj.gameFlow = 4;
				dObj.SpongeGrid.SetActive (false);
				dObj.subGridBG.SetActive (false);
				dObj.spongeOnScreen.SetActive (false);
				dObj.ResetPositions ();
				dObj.spongeButton.GetComponent<TweenScale> ().enabled = false;
				dObj.spongeButton.GetComponent<BoxCollider> ().enabled = false;
				dObj.spongeButton.GetComponent<UITexture> ().color = Color.gray;
				dObj.progressBar.value = 0.0f;
				dObj.waterGesture.GetComponent<UITexture> ().enabled = true;
				dObj.waterGesture.SetActive (true);
				dObj.waterGesture.GetComponent<TweenPosition> ().ResetToBeginning ();
			}
		}
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "Bubbles") {
			Singleton<SoundManager>.Instance.PlaySoapSound();
			this.gameObject.transform.GetChild(0).GetComponent<EllipsoidParticleEmitter>().emit = true;
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.name == "Bubbles") {
			Singleton<SoundManager>.Instance.StopInGameLoop();
			this.gameObject.transform.GetChild(0).GetComponent<EllipsoidParticleEmitter>().emit = false;

		}
	}

	void OnPress (bool isPressed)
	{
		if (isPressed) {
			dObj.spongeGesture.GetComponent<UITexture>().enabled = false;
		} else {
			dObj.spongeGesture.GetComponent<UITexture>().enabled = true;
		}
	}



}

/*
 * Drives the towel-drying step of a DishWashingPanel. While the towel's collider stays on an
 * object named WaterDrops, each call fades that object's alpha by 0.005, adds 0.005 to the
 * progress bar, and raises the alpha of its parent's third child by the same amount. Once the
 * alpha reaches zero, it stops the sound, emits shine particles, disables the towel controls, sets
 * gameFlow to 6, enables dragging of the current movable object, and shows the tub gesture.
 */
using UnityEngine;
public class Towel : MonoBehaviour {
	
	public DishWashingPanel dObj;
	
	private void OnEnable()
	{
		
		dObj.soapGesture.GetComponent<UITexture>().enabled = true;
		dObj.soapGesture.SetActive (true);
		dObj.soapGesture.GetComponent<TweenPosition> ().ResetToBeginning ();
		dObj.soapGesture.GetComponent<TweenRotation>().ResetToBeginning ();
		
	}
	
	void Update ()
	{
		// The soap hint hides once the bar passes 0.3.
		if (dObj.progressBar.value>0.3f && dObj.soapGesture.activeInHierarchy) 
		{
			dObj.soapGesture.SetActive (false);
		}
	}
	
	private void OnTriggerStay(Collider other)
	{
		if (other.gameObject.name == "WaterDrops")
		{
			if (other.gameObject.GetComponent<UITexture> ().color.a> 0.0f) 
			{
				// At 0.005 per call, a full alpha of 1 takes 200 OnTriggerStay calls to clear.
				other.gameObject.GetComponent<UITexture> ().color -= new Color (0,0,0,0.005f);
				dObj.progressBar.value += 0.005f;
				other.gameObject.transform.parent.transform.GetChild(2).GetComponent<UITexture>().color += new Color(0,0,0,0.005f);
			}
			else
			{
				
				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				dObj.towelButton.GetComponent<BoxCollider>().enabled = false;
				dObj.towelButton.GetComponent<TweenScale>().enabled = false;
				dObj.towelButton.GetComponent<UITexture>().color = Color.gray;
				dObj.subGridBG.SetActive (false);
				dObj.TowelGrid.SetActive (false);
				dObj.towelOnScreen.SetActive (false);
				dObj.ResetPositions();
				dObj.gameFlow = 6;
				
				dObj.movableObjects [dObj.washNum].GetComponent<UIDragObject> ().enabled = true;

				dObj.tubGesture.GetComponent<UITexture>().enabled = true;
				dObj.tubGesture.SetActive (true);
				dObj.tubGesture.GetComponent<TweenPosition> ().ResetToBeginning ();
				dObj.tubGesture.GetComponent<TweenRotation>().ResetToBeginning ();
			}
			
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name =="WaterDrops")
		{
			Singleton<SoundManager>.Instance.PlayTowelSound();
			
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name == "WaterDrops")
		{
			Singleton<SoundManager>.Instance.StopInGameLoop();
		}
	}
	
	void OnPress(bool isPressed)
	{
		
		if (isPressed)
		{
			// The hint texture hides while the towel is held and reappears on release.
			dObj.soapGesture.GetComponent<UITexture>().enabled = false;
		}
		else
		{
			dObj.soapGesture.GetComponent<UITexture>().enabled = true;
		}
		
	}
}

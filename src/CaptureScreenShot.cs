/*
 * Hides the UI buttons, plays a camera sound and shows a flash and both logos. After 0.3 s it
 * hides the flash and takes a screenshot, and 0.1 s later it hides the logos and restores the
 * buttons. The Invoke chain keeps these steps in order on later frames.
 */
using UnityEngine;

public class CaptureScreenShot : MonoBehaviour 
{

	public GameObject cameraFlashObject;
	public GameObject[] buttons;
	public GameObject zalvoVoLogo;
	public GameObject gameLogo;
	
	void OnClick () 
	{
		for(int i=0;i<buttons.Length;i++)
		{
			buttons[i].SetActive(false);
		}
		Singleton<SoundManager>.Instance.PlayCameraSound();
		cameraFlashObject.SetActive(true);
		zalvoVoLogo.SetActive(true);
		gameLogo.SetActive(true);
		Invoke("SetCameraFlashOff",0.3f);

	}

	void SetCameraFlashOff()
	{
		cameraFlashObject.SetActive(false);
		//take screenshot
		Singleton<CaptureGalleryScreenshot>.Instance.TakeScreenshot();
		Invoke("SetButtonsOn",0.1f);
	}

	void SetButtonsOn()
	{
		
		zalvoVoLogo.SetActive(false);
		gameLogo.SetActive(false);
		for(int i=0;i<buttons.Length;i++)
		{
			buttons[i].SetActive(true);
		}
		// One button stays hidden afterwards. If selection entry "0" is unlocked, buttons[2] is
		// hidden, otherwise buttons[1], so buttons needs at least three elements.
		if(Singleton<GameManager>.Instance.selectionDictionary["0"].isLocked!=true)
		{
			Debug.Log("found unlocked");
			
			buttons[2].SetActive(false);
			
		}
		else
		{
			buttons[1].SetActive(false);
			Debug.Log("found locked");
		}
	}
}

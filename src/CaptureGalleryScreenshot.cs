/*
 * Saves the current screen as a PNG in the app's persistent data folder, named after the game and
 * the local time to the second. TakeScreenshot starts the coroutine that does this.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class CaptureGalleryScreenshot : Singleton<CaptureGalleryScreenshot>
{
	public void TakeScreenshot()
	{
		StartCoroutine(CaptureScreen());
	}

	/// <summary>
	/// Reads the finished frame and saves it as a PNG in persistentDataPath.
	/// </summary>
	private IEnumerator CaptureScreen()
	{
		// Pixels are read only after the frame has finished rendering.
		yield return new WaitForEndOfFrame();
		Texture2D screenshot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		screenshot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenshot.Apply();

		string filePath = Path.Combine(Application.persistentDataPath, Constants.GAME_NAME + " " + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".png");
		File.WriteAllBytes(filePath, screenshot.EncodeToPNG());
		Debug.Log("Screenshot saved to " + filePath);
	}
}

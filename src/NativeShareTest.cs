/*
 * OnShare starts a coroutine that waits for the end of the frame so the rendered image is
 * complete. It reads the whole screen into an RGB texture and writes it as a PNG under the
 * persistent data path. It then frees the texture and passes the file to the native share call.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class NativeShareTest : Singleton<NativeShareTest> 
{
	// Update is called once per frame
	void Update () {
	
	}

	private IEnumerator TakeScreenshotAndShare()
	{

		print("Capture screen");

		yield return new WaitForEndOfFrame();
		Texture2D screenshot = new Texture2D( Screen.width, Screen.height, TextureFormat.RGB24, false );
		screenshot.ReadPixels( new Rect(0, 0, Screen.width, Screen.height), 0, 0 );
		screenshot.Apply();

		string filePath = Path.Combine (Application.persistentDataPath, "Kitchen Cleanup.png");
		System.IO.File.WriteAllBytes( filePath, screenshot.EncodeToPNG() );
		Destroy( screenshot );

		NativeShare.Share (filePath, "Kitchen Cleanup", "Hey, Checkout this awesome Kitchen Cleanup game, its just amazing.\nhttps://play.google.com/store/apps/details?id=com.example.kitchencleanup&hl=en", true, "com.example.kitchencleanup");
	}


	public void OnShare()
	{
		StartCoroutine (TakeScreenshotAndShare ());
	}
}

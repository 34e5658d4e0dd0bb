/*
 * Shows the name and texture of the item held by the InAppPurchases singleton and limits the image
 * to 290 on its longer side. After 5 seconds it fades out, and one second later it pops itself
 * from the navigation stack.
 */
using UnityEngine;

public class CongratzPopup : BasePanel {

	public UITexture imageHolder;
	public UILabel imageName;
	
	// Use this for initialization
	void Start ()
	{
		imageName.text = Singleton<InAppPurchases>.Instance.itemToUnlockText;
		imageHolder.mainTexture = Singleton<InAppPurchases>.Instance.itemToUnlockTexture;


		imageHolder.MakePixelPerfect ();
		// A square texture takes the width branch, so a 400x400 image gets a width of 290 and its
		// height follows the aspect ratio.
		if(Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width)
		{
			if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.height > 290)
			{ imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
				imageHolder.height = 290;
			}}

		else
		{
		if (Singleton<InAppPurchases>.Instance.itemToUnlockTexture.width > 290)
		{
			imageHolder.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			imageHolder.width = 290;
		}
		}
		Invoke("HidePopup", 5.0f);
	}
	
	void HidePopup()
	{
		this.gameObject.GetComponent<TweenAlpha>().PlayForward();
		Invoke("PopPanel", 1.0f);
	}
	
	void PopPanel()
	{
		GameNavigationController.Instance.PopMenu();
	}
}

/*
 * Star-rating dialog. Start collects starsRoot's children, in hierarchy order, as the stars, and a
 * star press fills that many stars and stores the count. Rate closes the dialog, then opens an
 * email draft for three stars or fewer and the store page for more.
 */
using UnityEngine;
using System.Collections.Generic;

public class RateScript : BasePanel
{
	
	//Rate Us
	public Texture emptyStar;
	public Texture fullStar;
	List<GameObject> stars;
	public GameObject starsRoot;
	string rateUsURL = "market://details?id=" + Constants.GAME_BUNDLE_ID; 
	
	/// <summary>
	/// Starts at 1, so pressing Rate without choosing a star takes the email path.
	/// </summary>
	int currentStars = 1;
	
	// Use this for initialization
	void Start () {
		
		stars = new List<GameObject>();
		foreach(Transform star in starsRoot.transform)
		{
			stars.Add(star.gameObject);
		}
		currentStars = 1;	
	}
	
	//Rate Us
	void DisableAll()
	{
		foreach(GameObject star in stars)
		{
			star.GetComponent<UITexture>().mainTexture = emptyStar;
		}
	}
	
	//Rate Us
	void Enable(int count)
	{
		DisableAll();
		for(int i= 0; i<count ; i++)
		{
			stars[i].GetComponent<UITexture>().mainTexture = fullStar;
		}
	}

	//Rate Us
	public void btnStarClicked(GameObject star)
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		// The star's name must parse as an integer no larger than the number of stars: name "4"
		// fills stars 0 to 3, and a non-numeric name throws FormatException.
		int i=int.Parse(star.gameObject.name);
		Enable(i);
		currentStars = i;
	}
	
	//Rate Us
	public void btnNotNow()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GoogleAnalytics.LogEvent ("Feedback", "Not Now", "Button Clicked", 0);
		GameNavigationController.Instance.PopMenu ();
	}

	//Rate Us
	public void btnRate()
	{
		Singleton<SoundManager>.Instance.PlayButtonClickSound ();
		GameNavigationController.Instance.PopMenu ();
		if(currentStars<=3)
		{
			GoogleAnalytics.LogEvent ("Feedback", "Rate", "Email", 0);
			SendEmail();
			return ;
		}
		GoogleAnalytics.LogEvent ("Feedback", "Rate", "Store", 0);
		Application.OpenURL (rateUsURL);
	}
	
	void SendEmail()
	{
		string email = "feedback@studio.example";
		string subject = MyEscapeURL("Deficiencies in "+ Constants.GAME_NAME);
		string body = MyEscapeURL("Hello! Following is what I think can improve the game "+Constants.GAME_NAME+"\n\nSent from Android");
		Application.OpenURL("mailto:"+email+"?subject=" + subject + "&body=" + body);
	}
	
	/// <summary>
	/// EscapeURL turns a space into '+', which a mailto URI keeps as a plus sign, so each '+'
	/// becomes %20. A literal '+' has already been escaped to %2B by then.
	/// </summary>
	string MyEscapeURL(string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}

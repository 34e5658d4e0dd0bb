/*
 * Hides the first child's hint texture while the object is pressed and shows it again one second
 * after release.
 */
using UnityEngine;

public class Trash : MonoBehaviour {

	private bool pressed;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnPress(bool isPressed)
	{
		if (isPressed) 
		{
			pressed = true;
			gameObject.transform.GetChild(0).GetComponent<UITexture>().enabled =false;
			
		}
		else
		{
			pressed = false; 
			Invoke("turnGestureOn",1f);
		}	
	}

	void turnGestureOn()
	{
		// Showing is skipped if the object was pressed again within that second.
		if (!pressed) 
		{
			gameObject.transform.GetChild(0).GetComponent<UITexture>().enabled = true;
		}
	}
}

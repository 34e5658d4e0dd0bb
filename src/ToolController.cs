/*
 * Returns a dragged tool to a saved spot. While the tool is not pressed, Update moves its local x
 * and y 8% of the way to startPos each frame, keeps z, and restores the saved rotation. startPos
 * is only copied from the saved position after a delay: one second after Start if initial_pos_flag
 * is set, or two seconds after SeeToolInitialPosition.
 */
using UnityEngine;

public class ToolController : MonoBehaviour {
	internal Vector3 initialPosition;
	internal Quaternion initialRotation;
	/// <summary>
	/// This starts true, so the tool stays where it is until the first release.
	/// </summary>
	public bool isPress = true;
	private Vector3 startPos;
	public bool initial_pos_flag= false;

	// Use this for initialization
	void Start () {
		if (this.initial_pos_flag) {
			this.initialPosition = this.transform.localPosition;
			this.initialRotation = this.transform.localRotation;
			Invoke ("SetStartPosition", 1.0f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!isPress) {
			transform.localPosition = new Vector3(Mathf.Lerp (this.transform.localPosition.x, startPos.x, 0.08f), Mathf.Lerp (this.transform.localPosition.y, startPos.y, 0.08f), this.transform.localPosition.z);

			transform.localRotation = this.initialRotation;
		
		}
	}

	public void OnPress (bool isPressed)
	{
		isPress = isPressed;
	}

	public void SeeToolInitialPosition ()
	{
		this.initialPosition = this.transform.localPosition;
		this.initialRotation = this.transform.localRotation;
		Invoke ("SetStartPosition", 2.0f);
	}
	
	void SetStartPosition ()
	{
		startPos = this.initialPosition;
	}
}

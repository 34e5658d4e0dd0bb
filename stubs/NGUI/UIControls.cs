// Stand-in for NGUI's UIProgressBar, UIButton and UIDragObject. Dragging is done by the host, which
// sends the touches; these keep the state the scripts set and read.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] float mValue;

	/// <summary>
	/// Clamped to 0..1, as in NGUI.
	/// </summary>
	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UIDragObject : MonoBehaviour
{
}

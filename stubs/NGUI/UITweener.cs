// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenRotation, TweenScale, TweenAlpha),
// played once over `duration` seconds of scaled time.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	/// <summary>
	/// When a play ends, callWhenFinished is sent to eventReceiver.
	/// </summary>
	public GameObject eventReceiver;
	public string callWhenFinished;

	float factor;
	float direction = 1f;

	/// <summary>
	/// While enabled it plays; at either end it stops, disables itself and sends its message.
	/// </summary>
	void Update()
	{
		factor += duration > 0f ? direction * Time.deltaTime / duration : direction;
		if (factor > 0f && factor < 1f)
		{
			OnUpdate(factor);
			return;
		}
		factor = Mathf.Clamp01(factor);
		OnUpdate(factor);
		enabled = false;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
		{
			eventReceiver.SendMessage(callWhenFinished, this);
		}
	}

	public void PlayForward()
	{
		direction = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		factor = direction > 0f ? 0f : 1f;
		OnUpdate(factor);
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	/// <summary>
	/// Fades the widget on the same object, if it has one.
	/// </summary>
	protected override void OnUpdate(float factor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
		{
			widget.color.a = Mathf.Lerp(from, to, factor);
		}
	}
}

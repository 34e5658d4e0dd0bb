// Stand-in for NGUI's widgets (UIWidget, UITexture, UILabel): the state the scripts set and read.
// Nothing draws here.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum AspectRatioSource
	{
		Free, BasedOnWidth, BasedOnHeight
	}

	public Color color = Color.white;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] AspectRatioSource mKeepAspectRatio;
	[SerializeField] float aspectRatio = 1f;

	/// <summary>
	/// Other than Free, it keeps the present aspect: setting the named side sets the other.
	/// </summary>
	public AspectRatioSource keepAspectRatio
	{
		get { return mKeepAspectRatio; }
		set
		{
			mKeepAspectRatio = value;
			if (value != AspectRatioSource.Free && mHeight != 0)
			{
				aspectRatio = (float)mWidth / mHeight;
			}
		}
	}

	public int width
	{
		get { return mWidth; }
		set
		{
			mWidth = value;
			if (mKeepAspectRatio == AspectRatioSource.BasedOnWidth)
			{
				mHeight = Mathf.RoundToInt(value / aspectRatio);
			}
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			mHeight = value;
			if (mKeepAspectRatio == AspectRatioSource.BasedOnHeight)
			{
				mWidth = Mathf.RoundToInt(value * aspectRatio);
			}
		}
	}

	public virtual void MakePixelPerfect()
	{
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture;

	/// <summary>
	/// Takes the texture's size.
	/// </summary>
	public override void MakePixelPerfect()
	{
		if (mainTexture != null)
		{
			mWidth = mainTexture.width;
			mHeight = mainTexture.height;
		}
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

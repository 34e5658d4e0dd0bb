using UnityEngine;

/// <summary>
/// Instance finds the live T, or makes a GameObject with one, kept across loads. Once
/// applicationIsQuitting is set, Instance gives null, so nothing is made while the game closes.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	protected static bool applicationIsQuitting = false;

	public static T Instance
	{
		get
		{
			if (applicationIsQuitting)
			{
				return null;
			}
			if (instance == null)
			{
				instance = (T) FindObjectOfType(typeof(T));
				if (instance == null)
				{
					GameObject singleton = new GameObject("(singleton) " + typeof(T).Name);
					instance = singleton.AddComponent<T>();
					DontDestroyOnLoad(singleton);
				}
			}
			return instance;
		}
	}
}

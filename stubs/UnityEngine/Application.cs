// Stand-ins for UnityEngine's Application, Screen, Time, Debug and WWW. Nothing renders here and
// no browser opens: the screen has a fixed size and OpenURL prints the URL.
using System;
using System.IO;
using System.Net;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// The folder that UNITY_PERSISTENT_DATA_PATH names, else one in this user's local data;
		/// it exists, as in Unity.
		/// </summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
				{
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "UnityStandIn");
				}
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class Screen
	{
		public static int width
		{
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	/// <summary>
	/// deltaTime is scaled: at a timeScale of 0 it is 0.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class WWW
	{
		/// <summary>
		/// Escapes as a form does: a space becomes "+".
		/// </summary>
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}

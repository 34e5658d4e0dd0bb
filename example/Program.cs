using UnityEngine;
using System;
using System.Linq;
using System.Reflection;

/// <summary>
/// The start: builds the scene, runs its first frame, then takes one command a line from standard
/// input until it ends. Each command is followed by a frame of 1/30 s.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scene.Build();
		World.Frame(Commands.FrameTime);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Commands.Run(line);
		}
	}
}

/// <summary>
/// What a player's touches do, typed as commands:
/// call PATH METHOD [ARGUMENT PATH], press PATH down|up, click PATH, touch PATH OTHER [FRAMES],
/// wait SECONDS, show PATH. A path names an object by its name, after any of its ancestors' names,
/// "/" between them; the newest active object that fits is taken.
/// </summary>
public static class Commands
{
	public const float FrameTime = 1f / 30f;

	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		try
		{
			if (words[0] == "wait")
			{
				Frames((int)Math.Round(float.Parse(words[1]) / FrameTime));
				return;
			}
			GameObject target = Find(words[1]);
			switch (words[0])
			{
				case "call":
					target.SendMessage(words[2], words.Length > 3 ? Find(words[3]) : null);
					break;
				case "press":
					target.SendMessage("OnPress", words[2] == "down");
					break;
				case "click":
					target.SendMessage("OnClick");
					break;
				case "touch":
					Touch(target, Find(words[2]), words.Length > 3 ? int.Parse(words[3]) : 1);
					break;
				case "show":
					Show(target);
					break;
				default:
					Console.WriteLine("Unknown command: " + words[0]);
					break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine(e);
		}
		World.Frame(FrameTime);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			World.Frame(FrameTime);
		}
	}

	public static GameObject Find(string path)
	{
		string[] names = path.Split('/');
		GameObject found = null;
		foreach (GameObject gameObject in World.GameObjects)
		{
			if (Fits(gameObject.transform, names, names.Length - 1) && (found == null || gameObject.activeInHierarchy || !found.activeInHierarchy))
			{
				found = gameObject;
			}
		}
		if (found == null)
		{
			throw new ArgumentException("No object at " + path);
		}
		return found;
	}

	static bool Fits(Transform transform, string[] names, int index)
	{
		if (index < 0)
		{
			return true;
		}
		if (transform == null)
		{
			return false;
		}
		if (transform.name.Replace("(Clone)", "") == names[index])
		{
			return Fits(transform.parent, names, index - 1);
		}
		return index < names.Length - 1 && Fits(transform.parent, names, index);
	}

	/// <summary>
	/// One object dragged over another: OnTriggerEnter, OnTriggerStay once a frame, then
	/// OnTriggerExit, to both, while both are active with their colliders on.
	/// </summary>
	static void Touch(GameObject first, GameObject second, int frames)
	{
		if (!Touching(first, second))
		{
			Console.WriteLine("No contact between " + first.name + " and " + second.name);
			return;
		}
		Trigger(first, second, "OnTriggerEnter");
		for (int i = 0; i < frames && Touching(first, second); i++)
		{
			Trigger(first, second, "OnTriggerStay");
			World.Frame(FrameTime);
		}
		if (Touching(first, second))
		{
			Trigger(first, second, "OnTriggerExit");
		}
	}

	static bool Touching(GameObject first, GameObject second)
	{
		foreach (GameObject gameObject in new[] { first, second })
		{
			Collider collider = gameObject.GetComponent<Collider>();
			if (!gameObject.activeInHierarchy || collider == null || !collider.enabled)
			{
				return false;
			}
		}
		return true;
	}

	static void Trigger(GameObject first, GameObject second, string message)
	{
		first.SendMessage(message, second.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
		second.SendMessage(message, first.GetComponent<Collider>(), SendMessageOptions.DontRequireReceiver);
	}

	static void Show(GameObject gameObject)
	{
		Console.WriteLine(gameObject.name + (gameObject.activeInHierarchy ? " active" : " inactive"));
		foreach (Component component in gameObject.GetComponents<Component>())
		{
			for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
			{
				foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					FieldInfo field = member as FieldInfo;
					PropertyInfo property = member as PropertyInfo;
					if (field != null || (property != null && property.GetIndexParameters().Length == 0))
					{
						object value = field != null ? field.GetValue(component) : property.GetValue(component);
						Console.WriteLine("  " + component.GetType().Name + "." + member.Name + " = " + Format(value));
					}
				}
			}
		}
	}

	static string Format(object value)
	{
		if (value is Array)
		{
			return "[" + string.Join(", ", Array.ConvertAll(((Array)value).Cast<object>().ToArray(), Format)) + "]";
		}
		return value == null ? "null" : value.ToString();
	}
}

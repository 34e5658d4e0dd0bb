// Stand-in for UnityEngine.GameObject: activity, components, tags and messages by method name.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver, DontRequireReceiver
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			World.gameObjects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			bool wasActive = activeInHierarchy;
			active = value;
			World.ActivityChanged(this, wasActive);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(required.type) == null)
				{
					AddComponent(required.type);
				}
			}
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			if (activeInHierarchy && component is MonoBehaviour)
			{
				World.Wake((MonoBehaviour)component);
			}
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour)
			{
				World.behaviours.Add((MonoBehaviour)component);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)(object)component;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.FindAll(component => component is T).ConvertAll(component => (T)(object)component).ToArray();
		}

		public Component GetComponent(Type type)
		{
			return components.Find(component => type.IsInstanceOfType(component));
		}

		/// <summary>
		/// Calls the named method, of any access level, on every MonoBehaviour of this object. A
		/// method without a parameter is called without the value.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			// Unlike Unity, which sends no messages to inactive objects, this stub calls the
			// receivers even while the object is inactive.
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = World.FindMethod(component.GetType(), methodName);
				if (method == null || !(component is MonoBehaviour))
				{
					continue;
				}
				received = true;
				try
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.Log("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return World.gameObjects.FindAll(gameObject => gameObject.tag == tag && gameObject.activeInHierarchy).ToArray();
		}
	}
}

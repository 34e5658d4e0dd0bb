// Stand-in for UnityEngine.Object: Unity's null for destroyed objects, deferred Destroy, the Find
// calls over active objects and Instantiate's deep copy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
			{
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object ? this == (Object)other : other == null && !this;
		}

		public override int GetHashCode()
		{
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// The object goes at the end of the frame; until then it still works.
		/// </summary>
		public static void Destroy(Object obj)
		{
			World.Destroy(obj);
		}

		/// <summary>
		/// There is a single scene here, so every object already survives.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in World.gameObjects)
			{
				if (!gameObject.activeInHierarchy)
				{
					continue;
				}
				if (type.IsInstanceOfType(gameObject))
				{
					found.Add(gameObject);
				}
				foreach (Component component in gameObject.components)
				{
					if (type.IsInstanceOfType(component))
					{
						found.Add(component);
					}
				}
			}
			return found.ToArray();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Array.ConvertAll(FindObjectsOfType(typeof(T)), obj => (T)obj);
		}

		/// <summary>
		/// Copies a GameObject's tree, as Unity does.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			return World.Clone((GameObject)original);
		}
	}
}

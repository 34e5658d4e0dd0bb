// Stand-in for the Unity engine's player loop, which the host runs: the lifecycle calls, Invoke,
// coroutines and deferred destroys. Frame and End are the stand-in's own calls for the start and
// the tests; the game's scripts never call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class World
	{
		class Invocation
		{
			public MonoBehaviour target;
			public string methodName;
			public double time;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double time;
			public bool endOfFrame;
		}

		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Invocation> invocations = new List<Invocation>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static double clock;

		/// <summary>
		/// Every live GameObject, active or not, oldest first.
		/// </summary>
		public static IEnumerable<GameObject> GameObjects
		{
			get { return gameObjects.ToArray(); }
		}

		/// <summary>
		/// Runs one frame of the given length: due Starts, Updates, due Invokes and coroutines, the
		/// end of the frame and the deferred destroys.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			StartDue();
			// Only Update runs in this stub's frame. Unity also calls LateUpdate after every
			// Update in each frame, but this stub never calls it, so code placed there does not
			// run here.
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				{
					Call(behaviour, "Update");
				}
			}
			foreach (Invocation invocation in invocations.ToArray())
			{
				if (invocation.time <= clock && invocations.Remove(invocation))
				{
					Call(invocation.target, invocation.methodName);
				}
			}
			Resume(routine => !routine.endOfFrame && routine.time <= clock);
			Resume(routine => routine.endOfFrame);
			while (doomed.Count > 0)
			{
				Object obj = doomed[0];
				doomed.RemoveAt(0);
				Remove(obj);
			}
		}

		/// <summary>
		/// Ends the world as a process exit would: every object is gone without OnDestroy, the
		/// clock is back at 0, and what was kept in memory only is forgotten.
		/// </summary>
		public static void End()
		{
			foreach (GameObject gameObject in gameObjects)
			{
				gameObject.destroyed = true;
				gameObject.components.ForEach(component => component.destroyed = true);
			}
			gameObjects.Clear();
			behaviours.Clear();
			invocations.Clear();
			routines.Clear();
			doomed.Clear();
			clock = 0;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
			PlayerPrefs.Forget();
			ChartboostSDK.Chartboost.Forget();
			Billing.Forget();
		}

		static void StartDue()
		{
			bool startedAny = true;
			while (startedAny)
			{
				startedAny = false;
				foreach (MonoBehaviour behaviour in behaviours.ToArray())
				{
					if (behaviour.awake && !behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
					{
						behaviour.started = true;
						startedAny = true;
						Call(behaviour, "Start");
					}
				}
			}
		}

		internal static void Wake(MonoBehaviour behaviour)
		{
			if (!behaviour.awake)
			{
				behaviour.awake = true;
				Call(behaviour, "Awake");
			}
			if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
			{
				Call(behaviour, "OnEnable");
			}
		}

		/// <summary>
		/// Awake and OnEnable, or OnDisable, down the tree when its activity in the hierarchy has
		/// changed.
		/// </summary>
		internal static void ActivityChanged(GameObject gameObject, bool wasActive)
		{
			bool isActive = gameObject.activeInHierarchy;
			if (wasActive == isActive)
			{
				return;
			}
			foreach (Component component in gameObject.components.ToArray())
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour == null)
				{
					continue;
				}
				if (isActive)
				{
					Wake(behaviour);
				}
				else if (behaviour.awake && behaviour.enabled)
				{
					Call(behaviour, "OnDisable");
				}
			}
			foreach (Transform child in gameObject.transform)
			{
				if (child.gameObject.activeSelf)
				{
					ActivityChanged(child.gameObject, wasActive);
				}
			}
		}

		internal static void Destroy(Object obj)
		{
			if (obj && !doomed.Contains(obj))
			{
				doomed.Add(obj);
			}
		}

		static void Remove(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			Component component = obj as Component;
			if (!obj)
			{
				return;
			}
			if (gameObject != null)
			{
				if (gameObject.activeInHierarchy)
				{
					gameObject.SetActive(false);
				}
				foreach (Transform child in gameObject.transform)
				{
					Remove(child.gameObject);
				}
				gameObject.transform.parent = null;
				gameObjects.Remove(gameObject);
				foreach (Component each in gameObject.components.ToArray())
				{
					Remove(each);
				}
			}
			else if (component != null)
			{
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (behaviour != null)
				{
					if (behaviour.awake && behaviour.enabled && component.gameObject.activeInHierarchy)
					{
						Call(behaviour, "OnDisable");
					}
					behaviours.Remove(behaviour);
					invocations.RemoveAll(invocation => invocation.target == behaviour);
					routines.RemoveAll(routine => routine.owner == behaviour);
				}
				if (!(component is Transform))
				{
					component.gameObject.components.Remove(component);
				}
				component.destroyed = true;
				if (behaviour != null && behaviour.awake)
				{
					Call(behaviour, "OnDestroy");
				}
			}
			obj.destroyed = true;
		}

		internal static void Invoke(MonoBehaviour target, string methodName, float time)
		{
			invocations.Add(new Invocation { target = target, methodName = methodName, time = clock + time });
		}

		/// <summary>
		/// Runs the routine to its first yield now, as Unity does.
		/// </summary>
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
			return new Coroutine();
		}

		static void Resume(Predicate<Routine> due)
		{
			foreach (Routine routine in routines.FindAll(due))
			{
				if (routines.Remove(routine) && routine.owner.gameObject.activeInHierarchy)
				{
					Step(routine);
				}
			}
		}

		static void Step(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext())
				{
					return;
				}
			}
			catch (Exception e)
			{
				Debug.Log(e);
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.time = clock + (wait != null ? wait.seconds : 0);
			routine.endOfFrame = routine.body.Current is WaitForEndOfFrame;
			routines.Add(routine);
		}

		/// <summary>
		/// A lifecycle call or an Invoke: a missing method is skipped, and an exception is logged
		/// and the frame goes on, as in Unity.
		/// </summary>
		internal static void Call(MonoBehaviour behaviour, string methodName)
		{
			MethodInfo method = FindMethod(behaviour.GetType(), methodName);
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new object[1]);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		internal static MethodInfo FindMethod(Type type, string methodName)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, methodName), out found))
			{
				return found;
			}
			for (Type each = type; found == null && each != null; each = each.BaseType)
			{
				foreach (MethodInfo method in each.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (method.Name == methodName && method.GetParameters().Length <= 1)
					{
						found = method;
						break;
					}
				}
			}
			methods[(type, methodName)] = found;
			return found;
		}

		/// <summary>
		/// Instantiate's copy: the tree with its activity, tags, transforms and components; each
		/// component's public and [SerializeField] fields are copied, and references that point
		/// inside the tree, arrays included, point at the copies.
		/// </summary>
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, copies);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in copies)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					CopyFields(pair.Key, pair.Value, copies);
				}
			}
			ActivityChanged(copy, false);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject(original.name);
			copy.active = original.active;
			copy.tag = original.tag;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component component in original.components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component copied = (Component)Activator.CreateInstance(component.GetType());
				if (component is Behaviour)
				{
					((Behaviour)copied).isEnabled = ((Behaviour)component).isEnabled;
				}
				copy.Attach(copied);
				copies[component] = copied;
			}
			foreach (Transform child in original.transform)
			{
				CopyTree(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		static void CopyFields(object original, object copy, Dictionary<Object, Object> copies)
		{
			for (Type type = original.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Public fields are copied here even when they are readonly or marked
					// [NonSerialized]. Unity's serializer leaves those out of an Instantiate copy.
					if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
					{
						field.SetValue(copy, CopyValue(field.GetValue(original), copies));
					}
				}
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> copies)
		{
			Array array = value as Array;
			Object obj = value as Object;
			if (array != null)
			{
				Array copied = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					copied.SetValue(CopyValue(array.GetValue(i), copies), i);
				}
				return copied;
			}
			Object copy;
			// A value that is neither an array nor a copied Object is assigned as it is. A List or
			// a plain serializable class instance therefore ends up shared by the original and the
			// copy, whereas Unity's Instantiate gives the copy its own instances of those.
			return !ReferenceEquals(obj, null) && copies.TryGetValue(obj, out copy) ? copy : value;
		}
	}
}

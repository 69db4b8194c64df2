// Stand-in for the Unity engine (UnityEngine), which is a whole engine and is not rebuilt here: only the
// members that the scripts in src/ call, plus the few that the host (example/ and the tests) needs to drive
// them. It draws nothing; instead it is the game's screen in text: SetActive writes "NAME on" or "NAME off",
// setting a Behaviour's enabled writes "NAME TYPE enabled" or "NAME TYPE disabled", and a Text whose text
// changes writes "NAME new-text".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				Console.WriteLine(name + " " + GetType().Name + (value ? " enabled" : " disabled"));
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// There is no clock here, so the named method runs at once.
		public void Invoke(string methodName, float time)
		{
			Receive(methodName, null);
		}

		// Runs the routine up to its first yield; nothing resumes it.
		public void StartCoroutine(IEnumerator routine)
		{
			routine.MoveNext();
		}

		internal void Receive(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, AnyInstance);
			if (method != null)
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public void SetActive(bool value)
		{
			active = value;
			Console.WriteLine(name + (value ? " on" : " off"));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}

		// Calls the method of that name, public or not, on each script of this object.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				(component as MonoBehaviour)?.Receive(methodName, value);
			}
		}
	}

	public class Collider : Component
	{
	}

	public class Animation : Behaviour
	{
	}

	public class Animator : Behaviour
	{
	}

	public class AudioSource : Behaviour
	{
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return saved.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static string GetString(string key)
		{
			return saved.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetString(string key, string value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		// Set by the host: the key that is down this frame.
		public static KeyCode keyDown = KeyCode.None;

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public class AsyncOperation
	{
		public bool allowSceneActivation = true;
	}

	public static class Application
	{
		// The scene asked for this frame, or -1; the host builds it after the frame, so the last request wins.
		public static int levelToLoad = -1;

		public static event Action quitting;

		public static void LoadLevel(int index)
		{
			levelToLoad = index;
		}

		// Loads nothing.
		public static AsyncOperation LoadLevelAsync(int index)
		{
			return new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quitting?.Invoke();
		}
	}
}

// The engine's part, which Unity does in the real game: builds each scene's objects, runs its frames, and
// hands the scripts what the player does, one line of standard input each.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Engine
{
	public static int sceneIndex;
	// The objects that carry the built scene's scripts.
	public static GameObject[] scene;

	static void Main()
	{
		bool quit = false;
		Application.quitting += () => quit = true;
		Load(0);
		string line;
		while (!quit && (line = Console.ReadLine()) != null)
		{
			Do(line.Trim());
		}
	}

	// Scene 0 is the loading screen, 1 the main menu, 2 to 8 the levels 1 to 7.
	public static void Build(int index)
	{
		Console.WriteLine("Scene " + index);
		Application.levelToLoad = -1;
		sceneIndex = index;
		if (index == 0)
		{
			scene = new[] { Holder<Loading>() };
		}
		else if (index == 1)
		{
			scene = new[] { Holder<MainMenu1>() };
		}
		else
		{
			GameObject door = Holder<OpenDoor>();
			GameObject gate = door.GetComponent<OpenDoor>().gate;
			gate.AddComponent<Animation>().enabled = false;
			gate.AddComponent<Animator>().enabled = false;
			scene = new[] { Holder<PPlayer>(), door, Holder<Level_Reward>() };
		}
		Send("Start");
	}

	// The loading screen runs its frames by itself until it asks for the next scene.
	public static void Load(int index)
	{
		Build(index);
		while (sceneIndex == 0)
		{
			Frame();
		}
	}

	public static void Frame()
	{
		Send("Update");
		Input.keyDown = KeyCode.None;
		if (Application.levelToLoad >= 0)
		{
			Load(Application.levelToLoad);
		}
	}

	// "Escape" holds the key down, "enter TAG" has a collider so tagged enter the triggers, and any other
	// word is sent as a button's OnClick would send it; then one frame runs.
	public static void Do(string line)
	{
		if (line == "Escape")
		{
			Input.keyDown = KeyCode.Escape;
		}
		else if (line.StartsWith("enter "))
		{
			Send("OnTriggerEnter", new GameObject("other") { tag = line.Substring(6) }.AddComponent<Collider>());
		}
		else if (line != "")
		{
			Send(line);
		}
		Frame();
	}

	static void Send(string methodName, object value = null)
	{
		foreach (GameObject holder in scene)
		{
			holder.SendMessage(methodName, value);
		}
	}

	// Gives each public GameObject, Text and Slider field an object named after it, as the scene file would,
	// and a GameObject array seven (MainMenu1.Start reads seven lock images).
	static GameObject Holder<T>() where T : MonoBehaviour, new()
	{
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			GameObject made = new GameObject(field.Name);
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, made);
			}
			else if (field.FieldType == typeof(Text))
			{
				field.SetValue(script, made.AddComponent<Text>());
			}
			else if (field.FieldType == typeof(Slider))
			{
				field.SetValue(script, made.AddComponent<Slider>());
			}
			else if (field.FieldType == typeof(GameObject[]))
			{
				field.SetValue(script, Enumerable.Range(0, 7).Select(i => new GameObject(field.Name + i)).ToArray());
			}
		}
		return script.gameObject;
	}
}

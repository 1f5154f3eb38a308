// Stand-in for the Unity engine, which cannot be had here: only the members that the scripts in src/
// call, and the player loop that Unity runs them in. It renders nothing; each service prints one line a call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		internal bool started;
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		public List<MonoBehaviour> components = new List<MonoBehaviour> ();

		public GameObject (string name)
		{
			this.name = name;
			PlayerLoop.scene.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : MonoBehaviour, new ()
		{
			T component = new T ();
			components.Add (component);
			return component;
		}
	}

	// The player loop: scene loading and the frames, as Unity's player runs them.
	public static class PlayerLoop
	{
		// The open scene's objects, in the order they were made.
		public static List<GameObject> scene = new List<GameObject> ();
		// Builds scene n's objects, as its scene file would; the host sets it.
		public static Action<int> buildScene;
		internal static int next = -1;
		// Set by Application.Quit (); the host ends the loop then.
		public static bool quit;

		// One frame: a pending LoadLevel destroys the open scene's started scripts and builds the next,
		// new scripts Start, then every script Updates.
		public static void Frame ()
		{
			if (next >= 0) {
				foreach (GameObject o in scene)
					foreach (MonoBehaviour script in o.components)
						if (script.started)
							Call (script, "OnDestroy");
				scene.Clear ();
				Application.loadedLevel = next;
				next = -1;
				buildScene (Application.loadedLevel);
			}
			List<GameObject> active = scene.FindAll (o => o.activeSelf);
			foreach (GameObject o in active)
				foreach (MonoBehaviour script in o.components)
					if (!script.started) {
						script.started = true;
						Call (script, "Start");
					}
			foreach (GameObject o in active)
				foreach (MonoBehaviour script in o.components)
					Call (script, "Update");
		}

		static void Call (MonoBehaviour script, string name)
		{
			MethodInfo method = script.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			if (method != null)
				method.Invoke (script, null);
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// The keys held in this frame; the host sets them.
		public static HashSet<KeyCode> held = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		// Takes effect at the start of the next frame.
		public static void LoadLevel (int index)
		{
			PlayerLoop.next = index;
		}

		public static void Quit ()
		{
			PlayerLoop.quit = true;
			Console.WriteLine ("Application.Quit");
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new Dictionary<string, string> ();

		public static void SetString (string key, string value)
		{
			values[key] = value;
			Console.WriteLine ("PlayerPrefs " + key + " = " + value);
		}
	}

	public static class Social
	{
		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine ("Social.ReportProgress " + achievementID + " " + progress);
			callback (true);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement
{
	// Imported by the scripts; none of its members is called.
	public static class SceneManager
	{
	}
}

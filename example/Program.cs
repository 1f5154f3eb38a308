// Plays the part of Unity's player and of the game's scenes: builds each scene's objects as its scene
// file would, runs the frames, and takes the player's input from standard input, one line a frame:
// "Escape" holds the Escape key, a number opens that scene as a level selection button does, any other
// line presses a UI button ("SetEnemyTag enemyRed").
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main (string[] args)
	{
		PlayerLoop.buildScene = BuildScene;
		PlayerLoop.quit = false;
		PlayerLoop.scene.Clear ();
		Application.LoadLevel (args.Length > 0 ? int.Parse (args[0]) : 0);
		for (string line = ""; line != null; line = Console.ReadLine ()) {
			Input.held.Clear ();
			if (line == "Escape")
				Input.held.Add (KeyCode.Escape);
			else if (int.TryParse (line, out int index))
				Application.LoadLevel (index);
			else if (line != "")
				Press (line);
			if (PlayerLoop.quit)
				return;
			PlayerLoop.Frame ();
			Console.WriteLine ("[" + Application.loadedLevel + "] " + string.Join (" ", PlayerLoop.scene.Where (o => o.activeSelf)
				.Select (o => o.name + string.Concat (o.components.OfType<Text> ().Select (t => " \"" + t.text + "\"")))));
		}
	}

	// Scene 0 is the main menu; 2 to 10 and 20 are the levels.
	static void BuildScene (int index)
	{
		if (index == 0) {
			GameObject holder = new GameObject ("menu");
			Menu_manager menu = holder.AddComponent<Menu_manager> ();
			Exit_manager exit = holder.AddComponent<Exit_manager> ();
			exit.mainMenu = menu.mainMenu = new GameObject ("mainMenu");
			exit.exitMenu = menu.exitMenu = new GameObject ("exitMenu");
			menu.level_selection = new GameObject ("level_selection");
			menu.credits = new GameObject ("credits");
			exit.scorePanel = menu.scorePanel = new GameObject ("scorePanel");
		} else if (index >= 2 && index <= 10 || index == 20) {
			ScoreManager_wanted level = new GameObject ("level").AddComponent<ScoreManager_wanted> ();
			level.lvlinfo = new GameObject ("lvlinfo").AddComponent<Text> ();
			level.lvlComplete = new GameObject ("lvlComplete");
			level.lvlfailed = new GameObject ("lvlfailed");
			level.pauseMenu = new GameObject ("pauseMenu");
		}
	}

	// Calls a public method of the open scene's scripts, as a Button's onClick does.
	static void Press (string line)
	{
		string[] words = line.Split (' ', 2);
		foreach (MonoBehaviour script in PlayerLoop.scene.SelectMany (o => o.components)) {
			MethodInfo method = script.GetType ().GetMethod (words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method != null && method.GetParameters ().Length == words.Length - 1) {
				method.Invoke (script, words.Skip (1).ToArray ());
				return;
			}
		}
		Console.WriteLine ("No such button: " + line);
	}
}

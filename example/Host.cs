using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: does the engine's host part. It registers the game's scenes and plays them from the
/// keys typed on standard input, one line a frame.
/// </summary>
public static partial class Host
{
	static bool registered;

	public static void Main()
	{
		Register();
		Engine.LoadScene(0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Play(line);
	}

	/// <summary>The scenes in build order.</summary>
	public static void Register()
	{
		if (registered)
			return;
		registered = true;
		Engine.AddScene("Intro", Intro);
		Engine.AddScene("Casque", Casque);
		Engine.AddScene("House", House);
	}

	/// <summary>
	/// Key names held for one frame ("xN" at the end repeats it N frames), an empty line for a frame
	/// with nothing held, or "look NAME" to turn the player's view toward an object.
	/// </summary>
	public static void Play(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length > 1 && words[0] == "look")
		{
			Look(line.Substring(line.IndexOf(' ') + 1).Trim());
			return;
		}
		int frames = 1, repeat;
		if (words.Length > 0 && words.Last().StartsWith("x") && int.TryParse(words.Last().Substring(1), out repeat))
		{
			frames = repeat;
			words = words.Take(words.Length - 1).ToArray();
		}
		List<KeyCode> keys = new List<KeyCode>();
		foreach (string w in words)
		{
			KeyCode k;
			if (Enum.TryParse(w, out k))
				keys.Add(k);
			else
				Engine.Print("unknown key: " + w);
		}
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame(keys);
		Engine.ShowGui();
	}

	/// <summary>As the mouse would: the player turns toward the object and the camera tilts to it.</summary>
	static void Look(string name)
	{
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		Transform view = player == null ? null : player.GetComponentInChildren<Camera>().transform;
		// The view's own object is left out: ClicToDo names it after what it hits.
		GameObject target = view == null ? null : Engine.Find(name, view.gameObject);
		if (target == null)
		{
			Engine.Print("nothing to look at: " + name);
			return;
		}
		Vector3 d = target.transform.position - view.position;
		player.transform.rotation = Quaternion.Euler(new Vector3(0, (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0));
		view.rotation = Quaternion.LookRotation(d);
	}
}

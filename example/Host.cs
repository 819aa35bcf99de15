/*
 * Drives one run of the game: Start loads a scene and steps it in, Run applies one command, and
 * Frame has Scenes build each scene that EngineLoop.Step reports as loaded. Screen takes a
 * snapshot of named values. Print writes only the keys that differ from the shown snapshot, and
 * Frame also resets that snapshot after each load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for one run: loads scenes, steps frames, turns typed commands into button
/// presses and trigger contacts, and prints what changed on screen after each command.
/// </summary>
public class Host
{
	/// <summary>
	/// With EngineLoop's 0.02 s physics step, FixedUpdate runs on five frames of every six at
	/// timeScale 1, since six frames add up to 0.1 s.
	/// </summary>
	public const float FrameTime = 1f / 60f;

	Dictionary<string, string> shown = new Dictionary<string, string>();

	/// <summary>
	/// True once a scene with no script in this code has loaded.
	/// </summary>
	public bool Ended { get; private set; }

	public void Start(string scene)
	{
		Application.LoadLevel(scene);
		// A zero-length frame adds no time, so a scene reported here is built before its scripts
		// run; the next frame gives them Awake, Start and a first Update, and Print lists what
		// those changed.
		Frame(0f);
		if (!Ended)
		{
			Frame(FrameTime);
			Print();
		}
	}

	/// <summary>
	/// wait S, press METHOD [N], touch NAME or key KEY.
	/// </summary>
	public void Run(string command)
	{
		string[] words = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		GameObject player = GameObject.Find("Player");
		switch (words[0])
		{
			case "wait":
				// For example, 0.5 s gives 30 frames, and 0.005 s gives 0.3, which rounds to none.
				int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / FrameTime);
				for (int i = 0; i < frames && !Ended; i++)
				{
					Frame(FrameTime);
				}
				break;
			case "press":
				if (player == null)
				{
					Console.WriteLine("Player is not there");
					return;
				}
				// A third word goes as a string, and SendMessage converts it to the method's
				// parameter type.
				player.SendMessage(words[1], words.Length > 2 ? words[2] : null);
				break;
			case "touch":
				GameObject target = GameObject.Find(words[1]);
				if (target == null || player == null)
				{
					Console.WriteLine((target == null ? words[1] : "Player") + " is not there");
					return;
				}
				player.SendMessage("OnTriggerEnter2D", target.GetComponent<Collider2D>());
				break;
			case "key":
				EngineLoop.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				// No Print here: the key counts only in the next frame, so its effect shows after
				// a later wait.
				return;
			default:
				Console.WriteLine("unknown command: " + command);
				return;
		}
		Print();
	}

	void Frame(float dt)
	{
		string loaded = EngineLoop.Step(dt);
		if (loaded == null)
		{
			return;
		}
		Console.WriteLine("scene: " + loaded);
		foreach (KeyValuePair<string, string> pref in PlayerPrefs.All)
		{
			Console.WriteLine("pref " + pref.Key + ": " + pref.Value);
		}
		Ended = !Scenes.Build(loaded);
		// With this new baseline, when a scene changes during a wait, Print starts from the built
		// scene and reports none of the old scene's keys as gone.
		shown = Screen();
	}

	/// <summary>
	/// What is on screen now, one value a key.
	/// </summary>
	public Dictionary<string, string> Screen()
	{
		Dictionary<string, string> screen = new Dictionary<string, string>();
		screen["orientation"] = UnityEngine.Screen.orientation.ToString();
		foreach (GameObject gameObject in EngineLoop.Objects)
		{
			string name = gameObject.name;
			screen[name] = gameObject.activeSelf ? "shown" : "hidden";
			foreach (Text text in gameObject.GetComponents<Text>())
			{
				screen[name + " text"] = text.text;
			}
			foreach (Image image in gameObject.GetComponents<Image>())
			{
				screen[name + " fill"] = image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture);
				screen[name + " sprite"] = image.sprite == null ? "none" : image.sprite.name;
			}
			foreach (SpriteRenderer sprite in gameObject.GetComponents<SpriteRenderer>())
			{
				// A SpriteRenderer overwrites the sprite that an Image on the same object wrote;
				// likewise two objects of one name, such as the two groundpoint children, share
				// one key and the later one wins.
				screen[name + " sprite"] = sprite.sprite == null ? "none" : sprite.sprite.name;
			}
			foreach (AudioSource sound in gameObject.GetComponents<AudioSource>())
			{
				screen["sound " + name] = sound.isPlaying ? "playing" : "stopped";
			}
			foreach (Animator animator in gameObject.GetComponents<Animator>())
			{
				foreach (KeyValuePair<string, int> value in animator.integers)
				{
					screen[name + " " + value.Key] = value.Value.ToString(CultureInfo.InvariantCulture);
				}
				if (animator.state != null)
				{
					screen[name + " state"] = animator.state;
				}
				if (animator.triggers.Count > 0)
				{
					screen[name + " triggers"] = string.Join(" ", animator.triggers);
				}
			}
			Collider2D[] colliders = gameObject.GetComponents<Collider2D>();
			for (int i = 0; i < colliders.Length; i++)
			{
				screen[name + " collider " + i] = colliders[i].enabled ? "on" : "off";
			}
		}
		GameObject player = GameObject.Find("Player");
		if (player != null)
		{
			Vector3 position = player.transform.position;
			screen["Player position"] = string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", position.x, position.y);
		}
		return screen;
	}

	void Print()
	{
		Dictionary<string, string> now = Screen();
		foreach (KeyValuePair<string, string> pair in now)
		{
			string before;
			if (!shown.TryGetValue(pair.Key, out before) || before != pair.Value)
			{
				Console.WriteLine(pair.Key + ": " + pair.Value);
			}
		}
		foreach (string key in shown.Keys)
		{
			if (!now.ContainsKey(key))
			{
				Console.WriteLine(key + ": gone");
			}
		}
		shown = now;
	}
}

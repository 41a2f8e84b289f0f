// The game's start, in the Unity player's place: loads Title, then reads commands from standard
// input until its end (see README.md).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Register must fill the build list first, since LoadScene(0) only queues Title and the Frame
	/// call builds it at the frame's end. After that, one command runs per line until ReadLine
	/// gives null at the end of input.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		SceneManager.LoadScene(0);
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Do(line);
		}
	}

	public static void Do(string line)
	{
		// Text after '#' is dropped and the rest is split on spaces, so "click Start # go" gives
		// click and Start. An empty line does nothing.
		string[] w = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return;
		}
		GameObject go = null;
		// go is assigned inside the condition: click, press, release and send need an active
		// object named by w[1], or the command stops here.
		if (w.Length > 1 && Array.IndexOf(new[] { "click", "press", "release", "send" }, w[0]) >= 0 && !(go = GameObject.Find(w[1])))
		{
			Console.WriteLine("no object " + w[1]);
			return;
		}
		switch (w[0])
		{
			case "click":
				Engine.Click(go);
				break;
			case "press":
				Engine.Press(go);
				break;
			case "release":
				Engine.Release(go);
				break;
			case "send" when w.Length == 3:
				go.SendMessage(w[2]);
				Engine.Frame();
				break;
			case "send" when w.Length == 4:
				// An argument that parses as an int is sent as an int; any other argument is sent
				// as its string.
				go.SendMessage(w[2], int.TryParse(w[3], out int number) ? number : w[3]);
				Engine.Frame();
				break;
			case "key" when w.Length == 3:
				// Frame clears both keys at its end, so they last that one frame.
				Input.held = Enum.Parse<KeyCode>(w[1]);
				Input.pressed = Enum.Parse<KeyCode>(w[2]);
				Engine.Frame();
				break;
			// tilt and drag run no frame. acceleration stays set, while mouseY waits for the next
			// frame that another command runs.
			case "tilt" when w.Length == 2:
				Input.acceleration.y = float.Parse(w[1], CultureInfo.InvariantCulture);
				break;
			case "drag" when w.Length == 2:
				Input.mouseY = float.Parse(w[1], CultureInfo.InvariantCulture);
				break;
			case "wait" when w.Length == 2:
				// Rounds seconds/deltaTime, so wait 1 runs 30 frames.
				Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
				break;
			case "look":
				Look();
				break;
			default:
				Console.WriteLine("commands: click|press|release NAME, send NAME METHOD [ARG], key HELD PRESSED, tilt Y, drag DY, wait SECONDS, look");
				break;
		}
	}

	// The scene, and each active object with its text and sprite.
	private static void Look()
	{
		Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			string text = t.GetComponent<Text>()?.text ?? t.GetComponent<TextMesh>()?.text;
			SpriteRenderer r = t.GetComponent<SpriteRenderer>();
			// A sprite shows its name and its alpha to two decimals, e.g. [mom-turned 0].
			Console.WriteLine("  " + Path(t) + (string.IsNullOrEmpty(text) ? "" : " \"" + text + "\"") + (r ? " [" + r.sprite?.name + " " + r.color.a.ToString("0.##", CultureInfo.InvariantCulture) + "]" : ""));
		}
	}

	private static string Path(Transform t)
	{
		return t.parent ? Path(t.parent) + "/" + t.gameObject.name : t.gameObject.name;
	}
}

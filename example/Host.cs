// The console host: does the engine's part for the game. It starts at the Menu, reads one command
// a line, feeds the input, runs frames (30 to a second) and prints what the game shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	const float Frame = 1f / 30;

	static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.Load("Menu");
	}

	static void Step(Vector2 point, bool press = false, bool release = false, Touch[] touches = null, bool jump = false)
	{
		Input.Feed(point, press, release, touches, jump);
		Engine.Frame(Frame);
	}

	static void Finger(Vector2 point, TouchPhase phase, Vector2 delta = default) =>
		Step(point, touches: new[] { new Touch { position = point, phase = phase, deltaPosition = delta } });

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	static int Frames(string seconds) => Math.Max(1, (int)MathF.Round(Number(seconds) / Frame));

	/// <summary>X Y, or an active object: its GUITexture's centre, or where the main camera sees its collider.</summary>
	static Vector2? Point(string[] words, int at)
	{
		if (words.Length > at + 1 && float.TryParse(words[at + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out _))
			return new Vector2(Number(words[at]), Number(words[at + 1]));
		var target = words.Length > at ? GameObject.Find(words[at]) : null;
		if (target?.guiTexture is GUITexture texture)
			return texture.GetScreenRect().center;
		if (target?.GetComponent<BoxCollider>() is BoxCollider box && Camera.main)
			return Camera.main.WorldToScreenPoint(target.transform.position + box.center);
		Console.WriteLine("nothing to press: " + string.Join(" ", words.Skip(at)));
		return null;
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "click" when Point(words, 1) is Vector2 point:
				Step(point, press: true);
				Step(point, release: true);
				break;
			case "touch" when Point(words, 1) is Vector2 point:
				Finger(point, TouchPhase.Began);
				Finger(point, TouchPhase.Ended);
				break;
			case "drag" when words.Length == 5 && Point(words, 1) is Vector2 point:
				var end = new Vector2(Number(words[3]), Number(words[4]));
				Finger(point, TouchPhase.Began);
				for (int i = 1; i <= 5; i++)
					Finger(point + (end - point) * (i / 5f), TouchPhase.Moved, (end - point) * 0.2f);
				Finger(end, TouchPhase.Ended);
				break;
			case "hold" when words.Length == 4 && Point(words, 1) is Vector2 point:
				Finger(point, TouchPhase.Began);
				for (int i = Frames(words[3]); i > 0; i--)
					Finger(point, TouchPhase.Stationary);
				Finger(point, TouchPhase.Ended);
				break;
			case "jump":
				Step(Input.mousePosition, jump: true);
				break;
			case "wait" when words.Length == 2:
				for (int i = Frames(words[1]); i > 0; i--)
					Step(Input.mousePosition);
				break;
			case "show":
				Step(Input.mousePosition);
				Show();
				break;
			case null:
				break;
			default:
				Console.WriteLine("commands: click X Y|NAME, touch X Y|NAME, drag X1 Y1 X2 Y2, hold X Y SECONDS, jump, wait SECONDS, show");
				break;
		}
	}

	static void Show()
	{
		Console.WriteLine("scene " + Engine.scene);
		Console.WriteLine($"timeScale {Time.timeScale:0.##} volume {AudioListener.volume:0.##}");
		foreach (var g in Engine.Live())
		{
			var line = g.name;
			if (g.guiTexture is GUITexture t)
				line += $" rect {t.GetScreenRect()}" + (t.texture ? " texture " + t.texture.name : "") + $" alpha {t.color.a:0.##}";
			else if (g.guiText is GUIText text)
				line += $" text \"{text.text}\"";
			else
				line += " at " + g.transform.position;
			if (g.GetComponent<BoxCollider>() is BoxCollider box && Camera.main?.WorldToScreenPoint(g.transform.position + box.center) is Vector3 seen && seen.z > 0)
				line += $" seen at {seen.x:F0} {seen.y:F0}";
			if (g.camera is Camera c && c.enabled)
				line += $" fov {c.fieldOfView:0.#}";
			if (g.animation?.playing != null)
				line += " plays " + g.animation.playing;
			Console.WriteLine(line);
		}
		foreach (var d in GUI.drawn)
			Console.WriteLine(d);
	}
}

// Stand-in for the Unity engine (not Unity's code): time, input, animation, sound, saved
// progress, resources, scene loading and the leaderboard and achievements service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Scaled time: it stands still while timeScale is 0.</summary>
	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public struct Touch
	{
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>What the host feeds for one frame; a touch that begins or ends also presses or releases the mouse.</summary>
	public static class Input
	{
		static Vector3 mouse;
		static bool down, up, jump;
		static Touch[] list = new Touch[0];

		internal static void Feed(Vector2 point, bool press, bool release, Touch[] fingers = null, bool jumpButton = false)
		{
			(mouse, down, up, list, jump) = (point, press, release, fingers ?? new Touch[0], jumpButton);
			foreach (var t in list)
			{
				mouse = t.position;
				down |= t.phase == TouchPhase.Began;
				up |= t.phase == TouchPhase.Ended;
			}
		}

		internal static void Clear() => Feed(mouse, false, false);

		public static Vector3 mousePosition => mouse;
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		/// <summary>
		/// Only "Jump" can be true here and any other name gives false; Unity throws for a button
		/// that is not set up in its input settings.
		/// </summary>
		public static bool GetButton(string buttonName) => buttonName == "Jump" && jump;
		public static Touch[] touches => list;
		public static int touchCount => list.Length;
		public static Touch GetTouch(int index) => list[index];
		public static bool multiTouchEnabled { get; set; }
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal string playing;

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;

		/// <summary>
		/// The clip itself is ignored: only a state under the new name is made, with speed 1.
		/// </summary>
		public void AddClip(AnimationClip clip, string newName) => states[newName] = new AnimationState();

		public bool Play(string animation)
		{
			if (!states.ContainsKey(animation))
				return false;
			playing = animation;
			return true;
		}

		/// <summary>
		/// Stays true for the last name played, since nothing here ends a clip; Unity stops
		/// reporting it once a non-looping clip finishes.
		/// </summary>
		public bool IsPlaying(string name) => playing == name;

		internal override void Cloned() => states = states.ToDictionary(s => s.Key, s => new AnimationState { speed = s.Value.speed });
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		internal AudioClip played;

		public void Play() => played = clip;
		public void PlayOneShot(AudioClip clip) => played = clip;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Application
	{
		public static int targetFrameRate;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;

		public static float GetStreamProgressForLevel(string levelName) => Engine.Scenes.ContainsKey(levelName) ? 1 : 0;
	}

	/// <summary>Kept in a text file of key=value lines: the file that PLAYERPREFS names, else playerprefs.txt.</summary>
	public static class PlayerPrefs
	{
		static string loaded;
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
				if (path != loaded)
				{
					loaded = path;
					values = File.Exists(path)
						? File.ReadAllLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => l.Substring(l.IndexOf('=') + 1))
						: new Dictionary<string, string>();
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(loaded, values.Select(v => v.Key + "=" + v.Value));
		}

		public static int GetInt(string key) => int.TryParse(GetString(key), out var i) ? i : 0;
		public static void SetInt(string key, int value) => Set(key, value.ToString());
		public static string GetString(string key) => Values.TryGetValue(key, out var s) ? s : "";
		public static void SetString(string key, string value) => Set(key, value);
	}

	public static class Resources
	{
		/// <summary>The placeholder of that name in the game's Resources folder, as a texture.</summary>
		public static Object Load(string path) =>
			Directory.EnumerateFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Any()
				? new Texture2D(1, 1) { name = path } : null;
	}

	/// <summary>Stand-in for the leaderboard and achievements service: keeps what was reported and prints it.</summary>
	public static class Social
	{
		static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
		static readonly Dictionary<string, double> progress = new Dictionary<string, double>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			scores[board] = score;
			Debug.Log($"leaderboard {board}: reported {score}");
			callback(true);
		}

		public static void ReportProgress(string achievementID, double percent, Action<bool> callback)
		{
			progress[achievementID] = percent;
			Debug.Log($"achievement {achievementID}: {percent}%");
			callback(true);
		}

		public static void ShowLeaderboardUI()
		{
			foreach (var s in scores)
				Debug.Log($"leaderboard {s.Key}: {s.Value}");
		}

		public static void ShowAchievementsUI()
		{
			foreach (var p in progress)
				Debug.Log($"achievement {p.Key}: {p.Value}%");
		}
	}
}

using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A start of the game through the host, with its own saved-progress file, as after a restart.</summary>
public sealed class Session
{
	static readonly StringWriter output = new StringWriter();
	public readonly string File;
	readonly int start;

	/// <summary>All that the game printed since this start.</summary>
	public string Printed => output.ToString().Substring(start);

	public Session(string prefs = "", string file = null)
	{
		File = file ?? Path.GetTempFileName();
		if (file == null)
			System.IO.File.WriteAllText(File, prefs.Replace(' ', '\n'));
		Environment.SetEnvironmentVariable("PLAYERPREFS", File);
		SelectGun.UnlockGuns = new[] { true, false, false, false, false };
		mute.mute1 = false;
		Menu.TotalScore = 0;
		Console.SetOut(output);
		start = output.GetStringBuilder().Length;
		Host.Start();
	}

	/// <summary>Runs the host's commands and gives what they printed.</summary>
	public string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (var command in string.Join("\n", commands).Split("\n"))
			Host.Run(command);
		return output.ToString().Substring(from);
	}

	/// <summary>From the Menu through the gun shop, level select, briefing and loading into the level.</summary>
	public Session Enter(int level, string gun = "")
	{
		Run("click Play", "wait 2", gun, "click Buybtn", "wait 1.5", level > 4 ? "click Next" : "", "wait 1.2", "click Level" + level, "wait 1.5", "click nextbt", "wait 1.5");
		Assert.Equal("Level" + level, Engine.scene);
		return this;
	}

	/// <summary>Closes the set-target popup that a level shows 2 s in.</summary>
	public Session Ready() 
	{
		Run("wait 2", "click closeButton");
		return this;
	}

	public static GameObject Find(string name) => GameObject.Find(name);

	/// <summary>A drag in the right half that turns the main camera to the named object's collider.</summary>
	public static string Aim(string name, string child = null)
	{
		var t = Find(name).transform;
		if (child != null)
			t = t.Find(child);
		var p = Camera.main.WorldToScreenPoint(t.position + t.GetComponent<BoxCollider>().center);
		return $"drag 960 360 {p.x + 320:F0} {p.y:F0}";
	}
}

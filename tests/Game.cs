using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the host does, from a fresh save unless one is kept.</summary>
public static class Game
{
	public static string save;

	public static void Start(bool keepSave = false)
	{
		if (!keepSave || save == null)
		{
			save = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
			Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", save);
		}
		GameHost.Start();
	}

	/// <summary>Runs host commands, one a line.</summary>
	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Assert.True(GameHost.Command(command), command);
		}
	}

	public static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	public static bool Shows(Animator animator, string parameter)
	{
		return animator.GetBool(parameter);
	}
}

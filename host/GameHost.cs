using System;
using System.Collections.Generic;
using System.Globalization;
using InControl;
using UnityEngine;

/// <summary>
/// Unity's part, in game time: two pads, fixed steps of 1/60 s, commands that press a control for
/// one step and then run 0.5 s, and the screen printed after each command.
/// </summary>
public static class GameHost
{
	public static readonly InputDevice[] pads = { new InputDevice("Pad 1"), new InputDevice("Pad 2") };

	public static readonly Dictionary<string, InputControlType> controls = new Dictionary<string, InputControlType>
	{
		{ "up", InputControlType.DPadUp },
		{ "down", InputControlType.DPadDown },
		{ "left", InputControlType.DPadLeft },
		{ "right", InputControlType.DPadRight },
		{ "confirm", InputControlType.ActionA },
		{ "a", InputControlType.ActionA },
		{ "cancel", InputControlType.ActionB },
		{ "b", InputControlType.ActionB },
		{ "x", InputControlType.ActionX },
		{ "y", InputControlType.ActionY },
		{ "start", InputControlType.Start },
		{ "lb", InputControlType.LeftBumper },
		{ "rb", InputControlType.RightBumper },
		{ "lt", InputControlType.LeftTrigger },
		{ "rt", InputControlType.RightTrigger },
	};

	/// <summary>Host commands beyond the pads, added by the scenes (name, what it does).</summary>
	public static readonly Dictionary<string, Action<string[]>> commands = new Dictionary<string, Action<string[]>>();

	public const string help = "pad: up down left right confirm(a) cancel(b) x y start lb rb lt rt, 'p2 <control>' for pad 2; wait N; screen; quit";

	/// <summary>Starts the game from its first scene, the menu.</summary>
	public static void Start()
	{
		EngineLoop.SceneBuilder = Scenes.Build;
		foreach (InputDevice pad in pads)
		{
			InputManager.AttachDevice(pad);
			foreach (InputControlType control in controls.Values)
			{
				pad.GetControl(control).SetValue(0f);
			}
		}
		EngineLoop.Boot(Scenes.menu);
		Step();
	}

	public static void Step()
	{
		InputManager.Update();
		EngineLoop.Step();
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60f); i++)
		{
			Step();
		}
	}

	/// <summary>Holds a control down for one step, releases it and runs 0.5 s.</summary>
	public static void Press(int pad, InputControlType control)
	{
		pads[pad].GetControl(control).SetValue(1f);
		Step();
		pads[pad].GetControl(control).SetValue(0f);
		Run(0.5f);
	}

	/// <summary>Runs one command line; false for an unknown command.</summary>
	public static bool Command(string line)
	{
		string[] words = line.Trim().ToLowerInvariant().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return true;
		}
		int pad = 0;
		if (words[0] == "p2" && words.Length > 1)
		{
			pad = 1;
			words = words[1..];
		}
		InputControlType control;
		float seconds;
		if (controls.TryGetValue(words[0], out control))
		{
			Press(pad, control);
		}
		else if (words[0] == "wait" && words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			Run(seconds);
		}
		else if (commands.ContainsKey(words[0]))
		{
			commands[words[0]](words);
		}
		else
		{
			return words[0] == "screen";
		}
		return true;
	}
}

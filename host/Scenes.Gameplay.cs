using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The gameplay scenes, one a stage (the training and tutorial stages too): the fighting engine
/// with its settings, the characters' models and the move list, the fight camera and the stage's
/// hazards. The host commands for the fight: the engine's events that a player can't type, holding
/// controls, and the main menu's quick starts.
/// </summary>
public static partial class Scenes
{
	/// <summary>Registers the fight's commands; builds the scene if it is a stage's.</summary>
	static bool BuildGameplay(string scene)
	{
		AddFightCommands();
		AddHazardCommands();
		Stages stage;
		if (!Enum.TryParse(scene, out stage) || stage == Stages.Random || stage.ToString() != scene)
		{
			return false;
		}
		GameObject prefabs = Obj("Prefabs", null, false);
		UFE ufe = Obj("UFE").AddComponent<UFE>();
		ufe.UFE_Config.bloodOptions.dismemberBloodValue = 25;
		ufe.UFE_Config.bloodOptions.hitBloodValue = 5;
		ufe.UFE_Config.bloodOptions.hitPerSecondBloodValue = 2;
		AIAdvancedOptions ai = ufe.aiInfo.advancedOptions;
		ai.memberChoiceAttemptChance = 0.9f;
		ai.memberChoiceReactiveChance = 0.5f;
		ai.memberChoiceSuccessChance = 0.5f;
		ai.gutsBlockAttemptChance = 0.6f;
		ai.gutsBlockReactiveChance = 0.5f;
		ai.gutsBlockSuccessChance = 0.5f;
		List<AIDifficultySettings> difficulties = new List<AIDifficultySettings>();
		foreach (AIDifficultyLevel level in Enum.GetValues(typeof(AIDifficultyLevel)))
		{
			difficulties.Add(new AIDifficultySettings { difficultyLevel = level, gutsBlockEnabled = level >= AIDifficultyLevel.Normal && level != AIDifficultyLevel.Training });
		}
		ufe.aiInfo.difficultySettings = difficulties.ToArray();
		ufe.moves = new[]
		{
			Move("Punch", 20f, InputControlType.ActionX),
			Move("Kick", 25f, InputControlType.ActionA),
			Move("Uppercut", 35f, InputControlType.ActionY),
			Move("Lunge", 30f, InputControlType.DPadRight, InputControlType.ActionB),
			Move("Sweep", 25f, InputControlType.DPadDown),
			Move("Guts", 0f, InputControlType.RightTrigger),
			Move("Heal", 0f, InputControlType.LeftBumper, InputControlType.RightBumper),
		};
		ufe.moves[4].hit.knockDown = true;
		ufe.moves[5].gutsMove = true;
		ufe.moves[6].isHeal = true;
		ufe.moves[6].stanceChanges = new[] { new StanceChange() };
		ufe.characterPrefabs = Models(prefabs.transform);
		// What the screen would show of the engine's events.
		ufe.OnGutsMemberChoiceFailed += (member, player) => Console.WriteLine("P" + player.playerNum + " can't pick " + member + ": it is lost");
		ufe.OnGutsBlockConfirmed += player => Console.WriteLine("P" + player.playerNum + " blocks the guts move");
		ufe.OnRoundEnds += (winner, loser) => Console.WriteLine("Round to P" + winner.playerNum);
		ufe.OnGameEnds += (winner, loser) => Console.WriteLine("Fight to P" + winner.playerNum);
		Console.WriteLine(fightUsage);

		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		SetField(camera.AddComponent<cameraReplaceShader>(), "shader", new Shader("Hidden/FightOutline"));
		Hazards(prefabs.transform);
		if (stage == Stages.TutorialStage)
		{
			Obj("Tutorial").AddComponent<TutorialManager>();
		}
		return true;
	}

	static MoveInfo Move(string name, float gaugeGain, params InputControlType[] buttons)
	{
		return new MoveInfo { moveName = name, gaugeGain = gaugeGain, buttons = buttons };
	}

	/// <summary>Sets a private inspector field, as the editor does.</summary>
	static void SetField(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
	}

	/// <summary>
	/// Each character's model, by Characters value: a body whose procedural material takes the
	/// skin's colours, and a head mounting point with hair, where the Gold skin puts a crown.
	/// </summary>
	static GameObject[] Models(Transform prefabs)
	{
		GameObject crown = Obj("Crown", prefabs);
		GameObject[] models = new GameObject[Enum.GetValues(typeof(Characters)).Length];
		GutsCharacterInfo[] infos = CharactersData.CharacterInfos();
		AltColorManager[] skins = CharactersData.SkinsInfos();
		for (int i = 0; i < infos.Length; i++)
		{
			GameObject model = Obj(infos[i].characterName, prefabs);
			model.AddComponent<HeadLookScript>();
			ChangeSkinHelper skin = model.AddComponent<ChangeSkinHelper>();
			// The fight sets the chosen scheme; the model keeps its own colours otherwise.
			skin.enabled = false;
			skin.altColorManager = skins[i];
			skins[i].colors[2].skinObjects.Add(new SkinObject { pivotID = "Head", obj = crown, objPosition = new Vector3(0f, 0.2f, 0f) });
			Renderer body = Obj("Body", model.transform).AddComponent<Renderer>();
			body.materials = new Material[] { new ProceduralMaterial(infos[i].characterName + "Skin", "AltColor", "Color1", "Color2", "Color3"), new Material(new Shader("Standard")) };
			skin.skinMeshs = new[] { body };
			AttachedSkinObjects head = Obj("Head", model.transform).AddComponent<AttachedSkinObjects>();
			head.pivotID = "Head";
			head.defaultObject = Obj("Hair", head.transform);
			skin.attachedSkinObjects = new[] { head };
			skin.dynamicBone = new[] { head.defaultObject.AddComponent<DynamicBone>() };
			models[(int)infos[i].characterID] = model;
		}
		return models;
	}

	static void AddFightCommands()
	{
		GameHost.commands["quick"] = Quick;
		GameHost.commands["hold"] = Hold;
		GameHost.commands["state"] = State;
		GameHost.commands["dismember"] = words => Fight(words, (ufe, player) => OnLimb(player, Limb(words), true, fightUsage, () => ufe.FireDismember(player.myInfo, Limb(words), true)));
		GameHost.commands["heal"] = words => Fight(words, (ufe, player) => OnLimb(player, Limb(words), false, fightUsage, () => ufe.FireHeal(player.myInfo, Limb(words), true)));
		GameHost.commands["hit"] = words => Fight(words, (ufe, player) =>
		{
			MoveInfo move = HitMove(player, words);
			if (move == null)
			{
				Console.WriteLine(fightUsage);
				return;
			}
			ufe.FireHit(null, move, player.myInfo);
		});
		GameHost.commands["gutsmove"] = words => Fight(words, (ufe, player) => ufe.FireGutsMove(Array.Find(player.myMoveSetScript.moves, m => m.gutsMove), player.myInfo));
		GameHost.commands["gutsstart"] = words => Fight(words, (ufe, player) => ufe.FireGutsPanelStart(player.myInfo));
		GameHost.commands["gutsend"] = words => Fight(words, (ufe, player) => ufe.FireGutsPanelEnd(player.myInfo));
		GameHost.commands["roundend"] = words => Fight(words, (ufe, player) => ufe.FireRoundEnds(player.myInfo, player.opControlsScript.myInfo));
		GameHost.commands["gameend"] = words => Fight(words, (ufe, player) => ufe.FireGameEnds(player.myInfo, player.opControlsScript.myInfo));
		GameHost.commands["quitfight"] = words =>
		{
			UFE ufe = UnityEngine.Object.FindObjectOfType<UFE>();
			if (ufe != null)
			{
				ufe.FireQuit();
				SceneManager.LoadScene(menu);
				GameHost.Run(0.5f);
			}
		};
		Func<string> state = FightState;
		if (!ScreenPrinter.extras.Contains(state))
		{
			ScreenPrinter.extras.Add(state);
		}
	}

	const string fightUsage = "fight: dismember|heal p1|p2 <armleft|armright|legleft|legright>; hit p1|p2 [move]; gutsmove|gutsstart|gutsend p1|p2; roundend|gameend <winner p1|p2>; quitfight; hold [p2] <control>[+<control>] N; state";

	/// <summary>Runs an engine event for the fighter named by the second word.</summary>
	static void Fight(string[] words, Action<UFE, ControlsScript> fire)
	{
		UFE ufe = UnityEngine.Object.FindObjectOfType<UFE>();
		if (ufe == null || ufe.GetPlayer1ControlsScript() == null || words.Length < 2 || (words[1] != "p1" && words[1] != "p2"))
		{
			Console.WriteLine(ufe == null ? "no fight running" : fightUsage);
			return;
		}
		fire(ufe, ufe.GetControlsScript(words[1] == "p1" ? 1 : 2));
	}

	static Members Limb(string[] words)
	{
		Members limb;
		return words.Length > 2 && Enum.TryParse(words[2], true, out limb) ? limb : Members.None;
	}

	/// <summary>
	/// Fires when the fighter has the limb (or, for has false, has lost it), as the engine takes
	/// only a limb that is there and heals only one that is lost; an unknown limb prints the usage.
	/// </summary>
	static void OnLimb(ControlsScript player, Members limb, bool has, string usage, Action fire)
	{
		if (limb == Members.None)
		{
			Console.WriteLine(usage);
		}
		else if (player.HasLimb(limb) == has)
		{
			fire();
		}
	}

	/// <summary>The named move of the attacker's list (null if it has none), else the one it is doing, else its first.</summary>
	static MoveInfo HitMove(ControlsScript attacker, string[] words)
	{
		MoveInfo[] moves = attacker.myMoveSetScript.moves;
		return words.Length > 2 ? Array.Find(moves, m => m.moveName.ToLowerInvariant() == words[2]) : attacker.currentMove ?? moves[0];
	}

	/// <summary>hold [p2] right+x N: holds the controls for N steps, then lets go for one step.</summary>
	static void Hold(string[] words)
	{
		int pad = words.Length > 1 && words[1] == "p2" ? 1 : 0;
		int steps;
		List<InputControl> held = new List<InputControl>();
		if (words.Length == pad + 3 && int.TryParse(words[pad + 2], out steps))
		{
			foreach (string name in words[pad + 1].Split('+'))
			{
				InputControlType control;
				if (GameHost.controls.TryGetValue(name, out control))
				{
					held.Add(GameHost.pads[pad].GetControl(control));
				}
			}
			if (held.Count == words[pad + 1].Split('+').Length)
			{
				held.ForEach(c => c.SetValue(1f));
				for (int i = 0; i < steps; i++)
				{
					GameHost.Step();
				}
				held.ForEach(c => c.SetValue(0f));
				GameHost.Step();
				return;
			}
		}
		Console.WriteLine(fightUsage);
	}

	/// <summary>The main menu's quick starts, as its debug buttons call them.</summary>
	static void Quick(string[] words)
	{
		MainMenuManager mainMenu = UnityEngine.Object.FindObjectOfType<MainMenuManager>();
		if (mainMenu == null || words.Length < 2)
		{
			Console.WriteLine("quick single|multi|online, from the main menu");
			return;
		}
		switch (words[1])
		{
			case "single":
				mainMenu.QuickStartSingleplayer();
				break;
			case "multi":
				mainMenu.QuickStartMultiplayer();
				break;
			case "online":
				mainMenu.QuickStartMultiplayerOnline();
				break;
			default:
				Console.WriteLine("quick single|multi|online");
				return;
		}
		GameHost.Run(0.5f);
	}

	/// <summary>Each fighter: limbs, stance, state and last move, guts choices, blood, U-points, gauge, skin colours.</summary>
	static string FightState()
	{
		UFE ufe = UnityEngine.Object.FindObjectOfType<UFE>();
		if (ufe == null || ufe.GetPlayer1ControlsScript() == null)
		{
			return string.Empty;
		}
		StringBuilder text = new StringBuilder();
		foreach (ControlsScript p in new[] { ufe.GetPlayer1ControlsScript(), ufe.GetPlayer2ControlsScript() })
		{
			List<string> limbs = new List<string>();
			foreach (Members limb in new[] { Members.ArmLeft, Members.ArmRight, Members.LegLeft, Members.LegRight })
			{
				if (p.HasLimb(limb))
				{
					limbs.Add(limb.ToString());
				}
			}
			// The scheme's colours as the model's body material holds them.
			ProceduralMaterial body = (ProceduralMaterial)p.character.GetComponentInChildren<Renderer>().materials[0];
			string skin = body.GetProceduralFloat("AltColor") != 1f ? "default" : string.Join("/", Array.ConvertAll(new[] { "Color1", "Color2", "Color3" }, input =>
			{
				Color c = body.GetProceduralColor(input);
				return string.Format("#{0:X2}{1:X2}{2:X2}", Mathf.RoundToInt(c.r * 255f), Mathf.RoundToInt(c.g * 255f), Mathf.RoundToInt(c.b * 255f));
			}));
			text.AppendFormat("P{0} {1} ({2}): limbs={3} stance={4} state={5}{6} move={7} pos={8} toDismember={9} toBlock={10} blood={11} limbsRemoved={12} upoints={13} gauge={14}/{15} skin={16}",
				p.playerNum, p.myInfo.characterName, p.isIA ? "AI" : "pad", limbs.Count > 0 ? string.Join("+", limbs) : "none", p.currentStance, p.currentState,
				p.gutsFrozen ? " guts-panel" : "", p.myMoveSetScript.lastMove.Length > 0 ? p.myMoveSetScript.lastMove : "-", p.transform.position,
				p.memberToDismember, p.memberToBlock, p.bloodLost, p.limbsRemoved, p.myInfo.currentUPoint, p.myInfo.currentGaugePoints, p.myInfo.maxGaugePoints, skin);
			foreach (AttachedSkinObjects pivot in p.character.GetComponentsInChildren<AttachedSkinObjects>())
			{
				foreach (Transform child in pivot.transform)
				{
					if (child.gameObject != pivot.defaultObject)
					{
						text.Append(' ').Append(pivot.pivotID).Append(':').Append(child.name);
					}
				}
			}
			text.AppendLine();
		}
		return text.ToString();
	}
}

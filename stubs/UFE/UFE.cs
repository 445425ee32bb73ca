// Stand-in for the UFE fighting engine (the game's customised copy): its configuration, its
// synchronised random numbers and delayed actions, its events and the Fire methods that raise
// them, and the fight loop that creates the two fighters, steps them and takes the game-state
// snapshot after each step. Not UFE itself: a plain engine written from what the game's scripts
// call; it does not animate, collide or decide the AI.
using System;
using System.Collections.Generic;
using Assets.Scripts.GameState;
using InControl;
using UnityEngine;

public class UFE : MonoBehaviour
{
	public delegate void LimbEvent(GutsCharacterInfo player, Members member, bool debug);
	public delegate void MoveEvent(MoveInfo move, GutsCharacterInfo player);
	public delegate void HitEvent(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player);
	public delegate void ResultEvent(GutsCharacterInfo winner, GutsCharacterInfo loser);
	public delegate void PlayerEvent(GutsCharacterInfo player);
	public delegate void MemberChoiceEvent(Members member, GutsCharacterInfo player);
	public delegate void OpponentEvent(ControlsScript controlsScript);
	public delegate void EngineEvent();
	public delegate void GameBeginEvent(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage);
	public delegate void HazardDismemberEvent(GutsCharacterInfo player, GutsCharacterInfo opponent, Members member, DismemberType dismemberType, HazardIDS hazardID);
	public delegate void UPointEvent(GutsCharacterInfo player, Upoints upoint);

	public event LimbEvent OnDismember;
	public event LimbEvent OnHeal;
	public event MoveEvent OnGutsMove;
	public event HitEvent OnHit;
	public event ResultEvent OnRoundEnds;
	public event ResultEvent OnGameEnds;
	public event PlayerEvent OnGutsPanelStart;
	public event PlayerEvent OnGutsPanelEnd;
	public event PlayerEvent OnJump;
	public event PlayerEvent OnGutsBlockConfirmed;
	public event PlayerEvent OnCrouching;
	public event PlayerEvent OnCrouchingHeld;
	public event MemberChoiceEvent OnGutsMemberChosen;
	public event MemberChoiceEvent OnGutsMemberChoiceFailed;
	public event OpponentEvent OnOpponentAdded;
	public event EngineEvent OnFixedUpdate;
	public event EngineEvent OnQuit;
	public event GameBeginEvent OnGameBegin;
	public event HazardDismemberEvent OnHazardDismemberType;
	public event UPointEvent OnUPointUse;

	/// <summary>The engine's configuration, taken from UFE_Config when the engine wakes.</summary>
	public static GlobalInfo config;

	/// <summary>The configuration asset that the inspector gives the engine.</summary>
	public GlobalInfo UFE_Config = new GlobalInfo();

	public AIInfo aiInfo = new AIInfo();

	/// <summary>Each character's model, by Characters value; a fighter gets a copy.</summary>
	public GameObject[] characterPrefabs = new GameObject[0];

	/// <summary>The move list that each fighter's move set gets a copy of.</summary>
	public MoveInfo[] moves = new MoveInfo[0];

	public SynchronizedRandom Random;

	public bool deactivateJump;
	public bool deactivatePlinking;
	public bool isInGutsMove;

	ControlsScript player1;
	ControlsScript player2;
	bool fighting;
	float timer;

	class DelayedAction
	{
		public Action action;
		public float remaining;
	}

	readonly List<DelayedAction> delayedActions = new List<DelayedAction>();

	void Awake()
	{
		config = UFE_Config;
		Random = new SynchronizedRandom(config.randomSeed);
	}

	void Start()
	{
		StartFight();
	}

	/// <summary>The two fighters of FlowControl's selection: player 2 is the AI in single-player modes.</summary>
	void StartFight()
	{
		FlowControl flow = Singleton<FlowControl>.instance;
		bool versusCPU = flow.GetGeneralGameType() == GeneralGameType.SinglePlayer;
		player1 = SpawnFighter(1, flow.selectedCharP1, config.player1Character, false, flow.selectedAltColor[0]);
		player2 = SpawnFighter(2, flow.selectedCharP2, config.player2Character, versusCPU, flow.selectedAltColor[1]);
		player1.mirror = -1;
		player2.mirror = 1;
		player1.transform.position = new Vector3(-config.startDistance / 2f, 0f, 0f);
		player2.transform.position = new Vector3(config.startDistance / 2f, 0f, 0f);
		SetOpponent(player1, player2);
		SetOpponent(player2, player1);
		fighting = true;
		StageInfo stage = new StageInfo();
		stage.stageName = flow.selectedStage.ToString();
		if (OnGameBegin != null)
		{
			OnGameBegin(player1.myInfo, player2.myInfo, stage);
		}
		player1.introPlayed = true;
		player2.introPlayed = true;
	}

	ControlsScript SpawnFighter(int playerNum, Characters selected, Characters fallback, bool ai, int altColor)
	{
		GutsCharacterInfo info = FindInfo(selected) ?? FindInfo(fallback);
		info.playerNum = playerNum;
		GameObject fighter = new GameObject("Player" + playerNum);
		PhysicsScript physics = fighter.AddComponent<PhysicsScript>();
		MoveSetScript moveSet = fighter.AddComponent<MoveSetScript>();
		moveSet.moves = Array.ConvertAll(moves, m => m.Copy());
		HitBoxesScript hitBoxes = fighter.AddComponent<HitBoxesScript>();
		GameObject model = Instantiate(characterPrefabs[(int)info.characterID], fighter.transform);
		model.name = info.characterName;
		model.SetActive(true);
		ChangeSkinHelper skin = model.GetComponent<ChangeSkinHelper>();
		if (skin != null && altColor >= 0)
		{
			skin.SetupAlternativeColor(altColor);
		}

		ControlsScript controls = fighter.AddComponent<ControlsScript>();
		controls.myInfo = info;
		controls.playerNum = playerNum;
		controls.isIA = ai;
		controls.character = model;
		controls.myPhysicsScript = controls.Physics = physics;
		controls.myMoveSetScript = controls.MoveSet = moveSet;
		controls.myHitBoxesScript = hitBoxes;
		controls.headLookScript = model.GetComponent<HeadLookScript>();
		controls.hazardManager = FindObjectOfType<HazardsManager>();
		controls.inputController = ai ? (AbstractInputController)new AIInputController() : new GutsInputController();
		physics.controls = controls;
		controls.SetCurrentStance();
		return controls;
	}

	static GutsCharacterInfo FindInfo(Characters id)
	{
		foreach (GutsCharacterInfo info in CharactersData.CharacterInfos())
		{
			if (info.characterID == id)
			{
				return info;
			}
		}
		return null;
	}

	static void SetOpponent(ControlsScript controls, ControlsScript opponent)
	{
		controls.opControlsScript = opponent;
		controls.opponent = opponent.character;
		controls.opPhysicsScript = opponent.myPhysicsScript;
		controls.opHitBoxesScript = opponent.myHitBoxesScript;
		if (controls.headLookScript != null)
		{
			controls.headLookScript.target = opponent.transform;
		}
	}

	/// <summary>Each step: delayed actions that are due, OnFixedUpdate, each fighter, then the game-state snapshot.</summary>
	void FixedUpdate()
	{
		if (!fighting)
		{
			return;
		}
		timer += Time.fixedDeltaTime;
		foreach (DelayedAction delayed in delayedActions.ToArray())
		{
			delayed.remaining -= Time.fixedDeltaTime;
			if (delayed.remaining <= 0.0001f)
			{
				delayedActions.Remove(delayed);
				delayed.action();
			}
		}
		if (OnFixedUpdate != null)
		{
			OnFixedUpdate();
		}
		player1.DoFixedUpdate();
		player2.DoFixedUpdate();
		GameStateSnapshot.Take(player1, player2, player1.hazardManager);
	}

	public ControlsScript GetPlayer1ControlsScript()
	{
		return player1;
	}

	public ControlsScript GetPlayer2ControlsScript()
	{
		return player2;
	}

	public ControlsScript GetControlsScript(int playerNum)
	{
		return playerNum == 1 ? player1 : player2;
	}

	public GutsCharacterInfo GetPlayer1()
	{
		return player1.myInfo;
	}

	public GutsCharacterInfo GetPlayer2()
	{
		return player2.myInfo;
	}

	/// <summary>Seconds of fight so far.</summary>
	public float GetTimer()
	{
		return timer;
	}

	public AIInfo GetCurrentAIInfo()
	{
		return aiInfo;
	}

	/// <summary>The AI settings for FlowControl's difficulty.</summary>
	public AIDifficultySettings GetAIDifficulty()
	{
		AIDifficultyLevel level = Singleton<FlowControl>.instance.GetDifficulty();
		return Array.Find(aiInfo.difficultySettings, settings => settings.difficultyLevel == level);
	}

	/// <summary>The pads of the players who joined, by player number.</summary>
	public InputDevice p1Device
	{
		get { return PlayerDevice(0); }
	}

	public InputDevice p2Device
	{
		get { return PlayerDevice(1); }
	}

	static InputDevice PlayerDevice(int index)
	{
		List<GutsPlayer> players = Singleton<FlowControl>.instance.gutsPlayerManager.players;
		return players.Count > index ? players[index].Device : null;
	}

	public void DelayLocalAction(Action action, float seconds)
	{
		DelayedAction delayed = new DelayedAction();
		delayed.action = action;
		delayed.remaining = seconds;
		delayedActions.Add(delayed);
	}

	public void DelaySynchronizedAction(Action action, float seconds)
	{
		DelayLocalAction(action, seconds);
	}

	ControlsScript Other(GutsCharacterInfo player)
	{
		return player.playerNum == 1 ? player2 : player1;
	}

	/// <summary>The player loses the limb; its limb count follows.</summary>
	public void FireDismember(GutsCharacterInfo player, Members member, bool debug)
	{
		if (OnDismember != null)
		{
			OnDismember(player, member, debug);
		}
		ControlsScript controls = GetControlsScript(player.playerNum);
		controls.currentNumberOfLimbs = controls.UpdateCurrentNumberOfLimbs();
	}

	public void FireHeal(GutsCharacterInfo player, Members member, bool debug)
	{
		if (OnHeal != null)
		{
			OnHeal(player, member, debug);
		}
		ControlsScript controls = GetControlsScript(player.playerNum);
		controls.currentNumberOfLimbs = controls.UpdateCurrentNumberOfLimbs();
	}

	/// <summary>
	/// The player's move lands on the opponent: stunned for the hit's time, down if it knocks down;
	/// the move's gauge gain fills the player's gauge up to its maximum.
	/// </summary>
	public void FireHit(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player)
	{
		player.currentGaugePoints = Math.Min(player.currentGaugePoints + move.gaugeGain, player.maxGaugePoints);
		ControlsScript defender = Other(player);
		defender.currentHit = move.hit;
		defender.myHitBoxesScript.isHit = true;
		defender.currentSubState = SubStates.Stunned;
		defender.stunTime = move.hit.knockDown ? move.hit.downTime : move.hit.stunTime;
		if (move.hit.knockDown)
		{
			defender.currentState = PossibleStates.Down;
		}
		if (OnHit != null)
		{
			OnHit(strokeHitBox, move, player);
		}
	}

	public void FireGutsMove(MoveInfo move, GutsCharacterInfo player)
	{
		isInGutsMove = true;
		if (OnGutsMove != null)
		{
			OnGutsMove(move, player);
		}
	}

	/// <summary>The player's guts panel opens: both fighters start a new limb choice.</summary>
	public void FireGutsPanelStart(GutsCharacterInfo player)
	{
		foreach (ControlsScript controls in new[] { player1, player2 })
		{
			controls.memberToDismemberSet = false;
			controls.memberToBlockSet = false;
			controls.memberToDismember = Members.None;
			controls.memberToBlock = Members.None;
			controls.gutsBlockConfirmed = false;
			controls.readyActionAI = false;
		}
		if (OnGutsPanelStart != null)
		{
			OnGutsPanelStart(player);
		}
	}

	/// <summary>
	/// The panel closes and the guts move lands: a block of the chosen limb costs the defender the
	/// table's U-points; else the chosen limb comes off.
	/// </summary>
	public void FireGutsPanelEnd(GutsCharacterInfo player)
	{
		if (OnGutsPanelEnd != null)
		{
			OnGutsPanelEnd(player);
		}
		ControlsScript attacker = GetControlsScript(player.playerNum);
		ControlsScript defender = Other(player);
		if (defender.memberToBlockSet && defender.memberToBlock == defender.memberToDismember)
		{
			defender.myInfo.currentUPoint -= Google2u.G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required;
			defender.gutsBlockConfirmed = true;
			if (OnUPointUse != null)
			{
				OnUPointUse(defender.myInfo, Upoints.gutsblock);
			}
			if (OnGutsBlockConfirmed != null)
			{
				OnGutsBlockConfirmed(defender.myInfo);
			}
		}
		else if (attacker.memberToDismemberSet)
		{
			attacker.gutsMovesConnected++;
			FireDismember(defender.myInfo, defender.memberToDismember, false);
		}
		isInGutsMove = false;
	}

	/// <summary>The round's result; the fighters are reset for the next round.</summary>
	public void FireRoundEnds(GutsCharacterInfo winner, GutsCharacterInfo loser)
	{
		if (OnRoundEnds != null)
		{
			OnRoundEnds(winner, loser);
		}
		GetControlsScript(winner.playerNum).roundsWon++;
		player1.ResetData(false);
		player2.ResetData(false);
	}

	/// <summary>The fight is over: the fighters stop.</summary>
	public void FireGameEnds(GutsCharacterInfo winner, GutsCharacterInfo loser)
	{
		fighting = false;
		if (OnGameEnds != null)
		{
			OnGameEnds(winner, loser);
		}
	}

	public void FireQuit()
	{
		fighting = false;
		if (OnQuit != null)
		{
			OnQuit();
		}
	}

	public void FireHazardDismemberType(GutsCharacterInfo player, GutsCharacterInfo opponent, Members member, DismemberType dismemberType, HazardIDS hazardID)
	{
		if (OnHazardDismemberType != null)
		{
			OnHazardDismemberType(player, opponent, member, dismemberType, hazardID);
		}
	}

	public void FireJump(GutsCharacterInfo player)
	{
		if (OnJump != null)
		{
			OnJump(player);
		}
	}

	public void FireCrouching(GutsCharacterInfo player)
	{
		if (OnCrouching != null)
		{
			OnCrouching(player);
		}
	}

	public void FireCrouchingHeld(GutsCharacterInfo player)
	{
		if (OnCrouchingHeld != null)
		{
			OnCrouchingHeld(player);
		}
	}

	public void FireGutsMemberChosen(Members member, GutsCharacterInfo player)
	{
		if (OnGutsMemberChosen != null)
		{
			OnGutsMemberChosen(member, player);
		}
	}

	public void FireGutsMemberChoiceFailed(Members member, GutsCharacterInfo player)
	{
		if (OnGutsMemberChoiceFailed != null)
		{
			OnGutsMemberChoiceFailed(member, player);
		}
	}
}

/// <summary>The engine's random numbers, from one seed, so that a fight replays the same.</summary>
public class SynchronizedRandom
{
	readonly System.Random generator;

	public SynchronizedRandom(int seed)
	{
		generator = new System.Random(seed);
	}

	public int Next()
	{
		return generator.Next();
	}

	/// <summary>min inclusive, max exclusive.</summary>
	public int Range(int min, int max)
	{
		return max <= min ? min : generator.Next(min, max);
	}

	/// <summary>Both ends inclusive.</summary>
	public float Range(float min, float max)
	{
		return min + (float)generator.NextDouble() * (max - min);
	}
}

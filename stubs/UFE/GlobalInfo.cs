// Stand-in for the UFE fighting engine's data types: its configuration (UFE_Config), the AI
// settings, the stage info, the hit data and the engine enums that the game's scripts use. Not UFE
// itself; the values are what the inspector would set.
using System;
using Assets.Scripts.GameState;
using InControl;
using UnityEngine;

[Serializable]
public class GlobalInfo
{
	public int fps = 60;
	/// <summary>Frames in which a second button joins the first into a two-button move.</summary>
	public int plinkingDelay = 3;
	/// <summary>Frames that a move waits for the current one to end.</summary>
	public int executionBufferTime = 6;
	public bool lockInputs;
	public bool lockMovements;
	public int randomSeed;
	/// <summary>Distance between the fighters at the start of the fight.</summary>
	public float startDistance = 4f;
	/// <summary>The fighters when the selection names no character.</summary>
	public Characters player1Character = Characters.Jack;
	public Characters player2Character = Characters.Maromba;
	public RoundOptions roundOptions = new RoundOptions();
	public KnockDownOptions knockDownOptions = new KnockDownOptions();
	public BlockOptions blockOptions = new BlockOptions();
	public BloodOptions bloodOptions = new BloodOptions();
}

[Serializable]
public class RoundOptions
{
	public float maxDistance = 12f;
	public bool allowMovement = true;
}

[Serializable]
public class KnockDownOptions
{
	public bool quickStandActive = true;
	public float quickStandTime = 0.3f;
}

[Serializable]
public class BlockOptions
{
	public BlockType blockType = BlockType.HoldBack;
	/// <summary>A button that blocks as well; None for none.</summary>
	public InputControlType blockButton = InputControlType.None;
}

[Serializable]
public class BloodOptions
{
	public int dismemberBloodValue;
	public int hitBloodValue;
	public int hitPerSecondBloodValue;
}

[Serializable]
public class AIInfo
{
	public AIAdvancedOptions advancedOptions = new AIAdvancedOptions();
	public AIDifficultySettings[] difficultySettings = new AIDifficultySettings[0];
}

/// <summary>Chances from 0 to 1 of the AI's guts choices.</summary>
[Serializable]
public class AIAdvancedOptions
{
	public float memberChoiceAttemptChance;
	public float memberChoiceReactiveChance;
	public float memberChoiceSuccessChance;
	public float gutsBlockAttemptChance;
	public float gutsBlockReactiveChance;
	public float gutsBlockSuccessChance;
}

[Serializable]
public class AIDifficultySettings
{
	public AIDifficultyLevel difficultyLevel;
	public bool gutsBlockEnabled;
}

[Serializable]
public class StageInfo
{
	public string stageName;
}

/// <summary>What a move does to the fighter it lands on.</summary>
[Serializable]
public class Hit : IPrivateSerliazedClass<SerializedDataHit>
{
	public float stunTime = 0.3f;
	public bool knockDown;
	public float downTime = 1.5f;

	public void WriteClassSerializedData(ref SerializedDataHit data, GameStateCollector collector)
	{
		data.stunTime = collector.HashAndCollect("stunTime", stunTime);
		data.knockDown = collector.HashAndCollect("knockDown", knockDown);
		data.downTime = collector.HashAndCollect("downTime", downTime);
	}
}

public class HitBox
{
}

public class PullIn
{
}

public enum PossibleStates
{
	Stand,
	Crouch,
	Down
}

public enum SubStates
{
	Resting,
	Stunned
}

public enum BlockType
{
	HoldBack
}

public enum AirRecoveryType
{
}

public enum StandUpOptions
{
}

public enum InputType
{
	HorizontalAxis,
	VerticalAxis,
	Button,
	TriggerAxis
}

// The AI module's definitions that AIDefinitions holds; nothing reads them.
[Serializable]
public class DamageDefinitions
{
}

[Serializable]
public class DistanceDefinitions
{
}

[Serializable]
public class DesirabilityDefinitions
{
}

[Serializable]
public class HealthDefinitions
{
}

[Serializable]
public class SpeedDefinitions
{
}

[Serializable]
public class KnockbackDefinitions
{
}

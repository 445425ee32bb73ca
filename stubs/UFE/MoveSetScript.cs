// Stand-in for the UFE fighting engine's fighter components: the move set (the move list and the
// basic moves, with the animation that plays), the physics (ground movement, jumps), the hit boxes
// and the head-look script. Not UFE itself: nothing is animated or collided; each records what it
// was asked to do.
using System;
using System.Collections.Generic;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;
using InControl;
using UnityEngine;

/// <summary>A move of the move list, started by its buttons (pressed, or released when onRelease).</summary>
[Serializable]
public class MoveInfo
{
	public string moveName;
	public InputControlType[] buttons = new InputControlType[0];
	public bool onRelease;
	public int totalFrames = 20;
	public int currentFrame;
	public bool gutsMove;
	public bool isHeal;
	/// <summary>What the move adds to the attacker's gauge when it lands.</summary>
	public float gaugeGain;
	/// <summary>The stances that the move set takes when the move ends.</summary>
	public StanceChange[] stanceChanges = new StanceChange[0];
	public Hit hit = new Hit();

	public MoveInfo Copy()
	{
		MoveInfo copy = (MoveInfo)MemberwiseClone();
		copy.stanceChanges = Array.ConvertAll(stanceChanges, change => new StanceChange { newStance = change.newStance });
		return copy;
	}
}

[Serializable]
public class StanceChange
{
	public CombatStances newStance { get; set; }
}

[Serializable]
public class BasicMoveInfo
{
	public string name;
	public bool autoSpeed;
}

[Serializable]
public class BasicMoves
{
	public bool moveEnabled = true;
	public bool blockEnabled = true;
	public bool jumpEnabled = true;
	public bool crouchEnabled = true;
	public BasicMoveInfo takeOff = new BasicMoveInfo { name = "TakeOff", autoSpeed = true };
	public BasicMoveInfo crouching = new BasicMoveInfo { name = "Crouching" };
	public BasicMoveInfo blockingCrouchingPose = new BasicMoveInfo { name = "BlockingCrouchingPose" };
}

public class MoveSetScript : MonoBehaviour
{
	public MoveInfo[] moves = new MoveInfo[0];
	public BasicMoves basicMoves = new BasicMoves();
	public CombatStances currentStance;
	public string currentAnimation = string.Empty;
	/// <summary>The last move that started, for the screen.</summary>
	public string lastMove = string.Empty;
	/// <summary>Animation lengths in seconds; an animation not listed lasts this long.</summary>
	public float defaultAnimationLength = 0.5f;

	/// <summary>The move of the list with exactly these buttons, pressed or released.</summary>
	public MoveInfo GetMove(InputControlType[] buttons, float charge, MoveInfo currentMove, bool inputUp)
	{
		return GetMove(buttons, charge, currentMove, inputUp, false);
	}

	public MoveInfo GetMove(InputControlType[] buttons, float charge, MoveInfo currentMove, bool inputUp, bool forceExecution)
	{
		foreach (MoveInfo move in moves)
		{
			if (move.onRelease == inputUp && move.buttons.Length == buttons.Length && Array.TrueForAll(buttons, b => Array.IndexOf(move.buttons, b) >= 0))
			{
				return move;
			}
		}
		return null;
	}

	public bool CompareBlockButtons(InputControlType button)
	{
		return button == UFE.config.blockOptions.blockButton;
	}

	public void ChangeMoveStances(CombatStances stance)
	{
		currentStance = stance;
	}

	public bool AnimationExists(string animationName)
	{
		return !string.IsNullOrEmpty(animationName);
	}

	public void PlayBasicMove(BasicMoveInfo basicMove)
	{
		currentAnimation = basicMove.name;
	}

	public void PlayMove(MoveInfo move)
	{
		currentAnimation = lastMove = move.moveName;
	}

	public void SetAnimationSpeed(string animationName, float speed)
	{
	}

	public float GetAnimationLenght(string animationName)
	{
		return defaultAnimationLength;
	}

	public bool IsAnimationPlaying(string animationName)
	{
		return currentAnimation == animationName;
	}
}

/// <summary>Moves the fighter on the ground and through the air; a jump rises and falls back.</summary>
public class PhysicsScript : MonoBehaviour
{
	public ControlsScript controls;
	public bool isGrounded = true;
	public bool isTakingOff { get; set; }
	public bool isLanding;
	public bool freeze;
	public float moveSpeed = 4f;
	public float jumpSpeed = 8f;
	public float gravity = 20f;
	public float verticalSpeed;

	public void Move(int mirror, int direction)
	{
		transform.position = transform.position + new Vector3(direction * moveSpeed * Time.fixedDeltaTime, 0f, 0f);
	}

	public void MoveOnAir(int mirror, int direction)
	{
		Move(mirror, direction);
	}

	public void Jump()
	{
		isTakingOff = false;
		isGrounded = false;
		verticalSpeed = jumpSpeed;
		FindObjectOfType<UFE>().FireJump(controls.myInfo);
	}

	public bool IsJumping()
	{
		return !isGrounded;
	}

	void FixedUpdate()
	{
		if (isGrounded || freeze)
		{
			return;
		}
		verticalSpeed -= gravity * Time.fixedDeltaTime;
		Vector3 position = transform.position + new Vector3(0f, verticalSpeed * Time.fixedDeltaTime, 0f);
		if (position.y <= 0f)
		{
			position.y = 0f;
			isGrounded = true;
		}
		transform.position = position;
	}
}

public class HitBoxesScript : MonoBehaviour
{
	public bool isHit;
}

/// <summary>Turns the fighter's head toward its target by effect (0 to 1).</summary>
public class HeadLookScript : MonoBehaviour, IPrivateSerliazedClass<SerializedDataHeadLookScript>
{
	public Transform target;
	public float effect = 1f;

	public void WriteClassSerializedData(ref SerializedDataHeadLookScript data, GameStateCollector collector)
	{
		data.effect = collector.HashAndCollect("effect", effect);
		data.target = ClassSerializer.Serialize("target", target, collector);
	}
}

/*
 * Runs one fighter's side of a fighting match in which limbs can be cut off and healed. Awake
 * subscribes the handlers to events on the single UFE object, and OnDestroy removes them. Those
 * handlers keep the four limb flags, the combat stance derived from them, and the blood and guts
 * counters up to date. translateInputs runs on each input frame and turns stick and button state
 * into movement, jumps, crouches, blocks and buffered moves. While either fighter has guts frozen,
 * it instead collects the limb choice from the player or rolls one for the AI.
 * WriteClassSerializedData copies the whole state into a snapshot.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;

/// <summary>
/// Implements the game-state serialization interface, so a GameStateCollector can pull this
/// fighter's state into a SerializedDataControlsScript.
/// </summary>
public class ControlsScript : UFEBaseControlsScript, IPrivateSerliazedClass<SerializedDataControlsScript>
{
	/// <summary>
	/// Copies every tracked field into the snapshot. Value fields pass through
	/// collector.HashAndCollect under their own field name, and its return value is stored. Object
	/// references go through ClassSerializer instead. A field that has no line here is left out of
	/// the snapshot, so each new piece of state needs a matching line.
	/// </summary>
	public void WriteClassSerializedData(ref SerializedDataControlsScript data, GameStateCollector collector)
	{
		data.currentStance = collector.HashAndCollect<CombatStances>("currentStance", currentStance);
		data.mirror = collector.HashAndCollect<int>("mirror", mirror);
		data.currentState = collector.HashAndCollect<PossibleStates>("currentState", currentState);
		data.currentSubState = collector.HashAndCollect<SubStates>("currentSubState", currentSubState);
		data.isBlocking = collector.HashAndCollect<bool>("isBlocking", isBlocking);
		data.blockStunned = collector.HashAndCollect<bool>("blockStunned", blockStunned);
		data.stunTime = collector.HashAndCollect<float>("stunTime", stunTime);
		data.normalizedDistance = collector.HashAndCollect<float>("normalizedDistance", normalizedDistance);
		data.normalizedJumpArc = collector.HashAndCollect<float>("normalizedJumpArc", normalizedJumpArc);
		// debugger, currentMove, storedMove, currentHitAnimation, doAllFixedUpdate, callGutsMove,
		// limbInUse, aiDebugger and name are assigned directly and never go through the
		// collector's hash.
		data.debugger = debugger;
		data.potentialParry = collector.HashAndCollect<float>("potentialParry", potentialParry);
		data.potentialBlock = collector.HashAndCollect<bool>("potentialBlock", potentialBlock);
		data.firstHit = collector.HashAndCollect<bool>("firstHit", firstHit);
		data.roundsWon = collector.HashAndCollect<int>("roundsWon", roundsWon);
		data.isDead = collector.HashAndCollect<bool>("isDead", isDead);
		data.currentMove = currentMove;
		data.storedMove = storedMove;
		data.shakeDensity = collector.HashAndCollect<float>("shakeDensity", shakeDensity);
		data.currentBasicMove = collector.HashAndCollect<BasicMoveReference>("currentBasicMove", currentBasicMove);
		data.horizontalForce = collector.HashAndCollect<float>("horizontalForce", horizontalForce);
		data.isAirRecovering = collector.HashAndCollect<bool>("isAirRecovering", isAirRecovering);
		data.airRecoveryType = collector.HashAndCollect<AirRecoveryType>("airRecoveryType", airRecoveryType);
		data.armRight = collector.HashAndCollect<bool>("armRight", armRight);
		data.armLeft = collector.HashAndCollect<bool>("armLeft", armLeft);
		data.legRight = collector.HashAndCollect<bool>("legRight", legRight);
		data.legLeft = collector.HashAndCollect<bool>("legLeft", legLeft);
		data.noLegs = collector.HashAndCollect<bool>("noLegs", noLegs);
		data.playerNum = collector.HashAndCollect<int>("playerNum", playerNum);
		data.isIA = collector.HashAndCollect<bool>("isIA", isIA);
		data.currentHitAnimation = currentHitAnimation;
		data.applyRootMotion = collector.HashAndCollect<bool>("applyRootMotion", applyRootMotion);

		data.currentBaseState = collector.HashAndCollect<AnimatorStateInfo>("currentBaseState", currentBaseState);
		data.standardYRotation = collector.HashAndCollect<float>("standardYRotation", standardYRotation);
		data.targetRotation = collector.HashAndCollect<Quaternion>("targetRotation", targetRotation);
		data.hitDetected = collector.HashAndCollect<bool>("hitDetected", hitDetected);
		data.hitStunDeceleration = collector.HashAndCollect<float>("hitStunDeceleration", hitStunDeceleration);
		data.airJuggleHits = collector.HashAndCollect<int>("airJuggleHits", airJuggleHits);
		data.shakeCharacter = collector.HashAndCollect<bool>("shakeCharacter", shakeCharacter);
		data.shakeCamera = collector.HashAndCollect<bool>("shakeCamera", shakeCamera);
		data.ignoreCollisionMass = collector.HashAndCollect<bool>("ignoreCollisionMass", ignoreCollisionMass);
		data.standUpOverride = collector.HashAndCollect<StandUpOptions>("standUpOverride", standUpOverride);
		data.lit = collector.HashAndCollect<bool>("lit", lit);
		data.roundMsgCasted = collector.HashAndCollect<bool>("roundMsgCasted", roundMsgCasted);
		data.outroPlayed = collector.HashAndCollect<bool>("outroPlayed", outroPlayed);
		data.afkTimer = collector.HashAndCollect<float>("afkTimer", afkTimer);
		data.consecutiveCrumple = collector.HashAndCollect<int>("consecutiveCrumple", consecutiveCrumple);
		data.doAllFixedUpdate = doAllFixedUpdate;
		data.callGutsMove = callGutsMove;
		data.storedMoveTime = collector.HashAndCollect<float>("storedMoveTime", storedMoveTime);
		data.limbInUse = limbInUse;
		data.limbInUseOriginalPlayer = collector.HashAndCollect<int>("limbInUseOriginalPlayer", limbInUseOriginalPlayer);
		data.memberToDismemberSet = collector.HashAndCollect<bool>("memberToDismemberSet", memberToDismemberSet);
		data.memberToBlockSet = collector.HashAndCollect<bool>("memberToBlockSet", memberToBlockSet);
		data.memberToDismember = collector.HashAndCollect<Members>("memberToDismember", memberToDismember);
		data.memberToBlock = collector.HashAndCollect<Members>("memberToBlock", memberToBlock);
		data.gutsMovesConnected = collector.HashAndCollect<int>("gutsMovesConnected", gutsMovesConnected);
		data.gutsMovesTotal = collector.HashAndCollect<int>("gutsMovesTotal", gutsMovesTotal);
		data.limbsRemoved = collector.HashAndCollect<int>("limbsRemoved", limbsRemoved);
		data.bloodLost = collector.HashAndCollect<int>("bloodLost", bloodLost);
		data.bleedingTime = collector.HashAndCollect<float>("bleedingTime", bleedingTime);
		data.comboHitsMax = collector.HashAndCollect<int>("comboHitsMax", comboHitsMax);
		data.canCastGutsMove = collector.HashAndCollect<bool>("canCastGutsMove", canCastGutsMove);
		data.gutsFrozen = collector.HashAndCollect<bool>("gutsFrozen", gutsFrozen);
		data.gutsBlockConfirmed = collector.HashAndCollect<bool>("gutsBlockConfirmed", gutsBlockConfirmed);
		data.comboBlocked = collector.HashAndCollect<bool>("comboBlocked", comboBlocked);
		data.currentNumberOfLimbs = collector.HashAndCollect<int>("currentNumberOfLimbs", currentNumberOfLimbs);
		data.isAdditionalOpponent = collector.HashAndCollect<bool>("isAdditionalOpponent", isAdditionalOpponent);
		data.lockMirror = collector.HashAndCollect<bool>("lockMirror", lockMirror);
		data.currentMemberToHeal = collector.HashAndCollect<Members>("currentMemberToHeal", currentMemberToHeal);
		data.movesDisabled = collector.HashAndCollect<bool>("movesDisabled", movesDisabled);
		data.dirX = collector.HashAndCollect<float>("dirX", dirX);
		data.comboHits = collector.HashAndCollect<int>("comboHits", comboHits);
		data.comboDamage = collector.HashAndCollect<float>("comboDamage", comboDamage);
		data.comboHitDamage = collector.HashAndCollect<float>("comboHitDamage", comboHitDamage);
		data.aiDebugger = aiDebugger;
		data.introPlayed = collector.HashAndCollect<bool>("introPlayed", introPlayed);
		data.useGUILayout = collector.HashAndCollect<bool>("useGUILayout", useGUILayout);
		data.enabled = collector.HashAndCollect<bool>("enabled", enabled);
		data.isActiveAndEnabled = collector.HashAndCollect<bool>("isActiveAndEnabled", isActiveAndEnabled);
		data.name = name;
		
		// The shader array is only collected, while the colour array is also hashed.
		collector.CollectArray<Shader>("normalShaders", ref data.normalShaders, normalShaders);
		collector.HashAndCollectArray<Color>("normalColors", ref data.normalColors, normalColors);

		// Each reference, including the opponent's ControlsScript and this object's own transform
		// and gameObject, is handed to ClassSerializer under a key equal to the field name.
		data.character = ClassSerializer.Serialize<UnityEngine.GameObject>("character", character, collector);
		data.opponent = ClassSerializer.Serialize<UnityEngine.GameObject>("opponent", opponent, collector);
		data.activePullIn = ClassSerializer.Serialize<PullIn>("activePullIn", activePullIn, collector);
		data.opControlsScript = ClassSerializer.Serialize<ControlsScript>("opControlsScript", opControlsScript, collector);
		data.currentHit = ClassSerializer.Serialize<Hit>("currentHit", currentHit, collector);
		data.myPhysicsScript = ClassSerializer.Serialize<PhysicsScript>("myPhysicsScript", myPhysicsScript, collector);
		data.myMoveSetScript = ClassSerializer.Serialize<MoveSetScript>("myMoveSetScript", myMoveSetScript, collector);
		data.myHitBoxesScript = ClassSerializer.Serialize<HitBoxesScript>("myHitBoxesScript", myHitBoxesScript, collector);
		data.characterVisual = ClassSerializer.Serialize<CharacterVisual>("characterVisual", characterVisual, collector);
		data.hazardManager = ClassSerializer.Serialize<HazardsManager>("hazardManager", hazardManager, collector);
		data.opPhysicsScript = ClassSerializer.Serialize<PhysicsScript>("opPhysicsScript", opPhysicsScript, collector);
		data.opHitBoxesScript = ClassSerializer.Serialize<HitBoxesScript>("opHitBoxesScript", opHitBoxesScript, collector);
		data.headLookScript = ClassSerializer.Serialize<HeadLookScript>("headLookScript", headLookScript, collector);
		data.emulatedCam = ClassSerializer.Serialize<UnityEngine.GameObject>("emulatedCam", emulatedCam, collector);
		data.objectInUse = ClassSerializer.Serialize<UsableObject>("objectInUse", objectInUse, collector);
		data.currentMemberObjectThrown = ClassSerializer.Serialize<MemberObject>("currentMemberObjectThrown", currentMemberObjectThrown, collector);
		data.currentUsableObjectThrown = ClassSerializer.Serialize<UsableObject>("currentUsableObjectThrown", currentUsableObjectThrown, collector);
		data.MoveSet = ClassSerializer.Serialize<MoveSetScript>("MoveSet", MoveSet, collector);
		data.Physics = ClassSerializer.Serialize<PhysicsScript>("Physics", Physics, collector);
		data.transform = ClassSerializer.Serialize<UnityEngine.Transform>("transform", transform, collector);
		data.gameObject = ClassSerializer.Serialize<UnityEngine.GameObject>("gameObject", gameObject, collector);
		// The projectiles collection goes through ClassSerializer.SerializeArray, which fills
		// data.projectiles by reference.
		ClassSerializer.SerializeArray("projectiles", ref data.projectiles, projectiles, collector);
	}

	/// <summary>
	/// Derived from the four limb flags by SetCurrentStance. It is hidden from the inspector but
	/// still written to the snapshot.
	/// </summary>
	[HideInInspector]
	public CombatStances currentStance;

	public ControlsScript() : base()
	{
	}

	/// <summary>
	/// Expects one UFE object to exist in the scene when this wakes. Every handler is hooked to
	/// that object and nowhere else, and OnDestroy unhooks the same list.
	/// </summary>
	private void Awake()
	{
		ufe = FindObjectOfType<UFE>();
		// OnDismember gets three handlers: one for the limb flag and stance, one for the removal
		// and blood counters, and AddUPoint.
		ufe.OnDismember += SetLimbsDismember;
		ufe.OnHeal += SetLimbsHeal;
		ufe.OnDismember += UpdateLimbsRemoved;
		ufe.OnGutsMove += UpdateGutsMovesTotal;
		ufe.OnHit += UpdateHitBlood;
		ufe.OnRoundEnds += UpdateBloodPerSecond;
		ufe.OnDismember += AddUPoint;
		ufe.OnGutsPanelStart += GutsPanelStart;
		ufe.OnGutsPanelEnd += GutsPanelEnd;
		ufe.OnOpponentAdded += OpponentAdded;
		// Per-tick work for this fighter arrives through UFE's OnFixedUpdate event rather than
		// through a method of its own.
		ufe.OnFixedUpdate += OnFixedUpdate;
	}

	/// <summary>
	/// Runs on every fixed tick. It grows the bleeding timer and pushes this fighter's combo count
	/// to the opponent's maximum.
	/// </summary>
	private void OnFixedUpdate()
	{
		if (currentNumberOfLimbs < 4)
		{
			// Bleeding speeds up with each missing limb. With 2 limbs for 3 s of fixed ticks,
			// bleedingTime grows by 3 × 2 = 6. With all 4 limbs it does not grow.
			bleedingTime += Time.fixedDeltaTime * (4 - currentNumberOfLimbs);
		}
		// The opponent's comboHitsMax only rises, so it ends up holding the largest comboHits ever
		// seen on this fighter. It is skipped while no opponent is linked.
		if (opControlsScript != null && comboHits > opControlsScript.comboHitsMax)
		{
			opControlsScript.comboHitsMax = comboHits;
		}
	}

	private void OpponentAdded(ControlsScript _controlsScript)
	{
	}

	/// <summary>
	/// Freezes this fighter only when the panel opens for it. That freeze is what sends
	/// translateInputs into the dismember-choice branch.
	/// </summary>
	private void GutsPanelStart(GutsCharacterInfo _player)
	{
		if (_player.playerNum == playerNum)
		{
			gutsFrozen = true;
		}
	}

	/// <summary>
	/// Unfreezes this fighter when its own panel closes. When the other fighter's panel closes and
	/// this fighter had picked a limb to block, it calls ReadyGutsBlock.
	/// </summary>
	private void GutsPanelEnd(GutsCharacterInfo _player)
	{
		if (_player.playerNum == playerNum)
		{
			gutsFrozen = false;
		}
		else
		{
			if (memberToBlockSet == true)
			{
				ReadyGutsBlock();
			}
		}
	}

	private void ReadyGutsBlock()
	{
	}

	/// <summary>
	/// The same dismember event counts differently depending on whose limb it is. If the event's
	/// player is someone else, this fighter's limbsRemoved goes up by one. If it is this fighter,
	/// its own bloodLost grows.
	/// </summary>
	private void UpdateLimbsRemoved(GutsCharacterInfo player, Members member, bool debug)
	{
		if (player.playerNum != playerNum)
		{
			limbsRemoved++;
		}
		else
		{
			// Adds the configured dismember blood amount once per event.
			bloodLost += ufe.UFE_Config.bloodOptions.dismemberBloodValue;
		}
	}

	/// <summary>
	/// Adds hit blood only when the event names another player and carries a move that is not a
	/// guts move. A null move or a guts move adds nothing.
	/// </summary>
	private void UpdateHitBlood(HitBox strokeHitBox, MoveInfo move, GutsCharacterInfo player)
	{
		if (player.playerNum != playerNum)
		{
			if (move != null && move.gutsMove == false)
			{
				bloodLost += ufe.UFE_Config.bloodOptions.hitBloodValue;
			}
		}
	}

	/// <summary>
	/// Runs for every round end, whoever won or lost.
	/// </summary>
	private void UpdateBloodPerSecond(GutsCharacterInfo winner, GutsCharacterInfo loser)
	{
		// The cast truncates the bleeding time. For example, bleedingTime 7.9 with a per-second
		// value of 5 adds 7 × 5 = 35 to bloodLost.
		bloodLost += ufe.UFE_Config.bloodOptions.hitPerSecondBloodValue * (int)bleedingTime;
	}

	/// <summary>
	/// Counts only guts moves whose event player is this fighter.
	/// </summary>
	private void UpdateGutsMovesTotal(MoveInfo move, GutsCharacterInfo player)
	{
		if (player.playerNum == playerNum)
		{
			gutsMovesTotal++;
		}
	}

	public override void ResetData(bool resetLife)
	{
		base.ResetData(resetLife);
	}

	/// <summary>
	/// Always returns the four integers 1, 2, 3, 4 in that order, whatever the limb flags hold.
	/// </summary>
	public List<int> GetAllLimbsList()
	{
		List<int> allLimbs = new List<int>();
		for (int i = 1; i < 5; i++)
		{
			allLimbs.Add(i);
		}
		return allLimbs;
	}

	/// <summary>
	/// Returns the Members values of the limbs still attached, in the order ArmLeft, ArmRight,
	/// LegLeft, LegRight. The list is empty when none are attached. SetRandomMemberChoice uses its
	/// count.
	/// </summary>
	public List<int> GetPossibleLimbsList()
	{
		List<int> possibleLimbs = new List<int>();
		if (armLeft == true)
		{
			possibleLimbs.Add((int)Members.ArmLeft);
		}
		if (armRight == true)
		{
			possibleLimbs.Add((int)Members.ArmRight);
		}
		if (legLeft == true)
		{
			possibleLimbs.Add((int)Members.LegLeft);
		}
		if (legRight == true)
		{
			possibleLimbs.Add((int)Members.LegRight);
		}
		return possibleLimbs;
	}

	/// <summary>
	/// Counts the attached limbs, giving 0 to 4. It only returns the count and does not write
	/// currentNumberOfLimbs, so a caller must store the result for OnFixedUpdate's bleeding rate to
	/// follow.
	/// </summary>
	public int UpdateCurrentNumberOfLimbs()
	{
		int newCurrentNumberOfLimbs = 0;
		if (armLeft == true)
		{
			newCurrentNumberOfLimbs++;
		}
		if (armRight == true)
		{
			newCurrentNumberOfLimbs++;
		}
		if (legLeft == true)
		{
			newCurrentNumberOfLimbs++;
		}
		if (legRight == true)
		{
			newCurrentNumberOfLimbs++;
		}
		return newCurrentNumberOfLimbs;
	}

	/// <summary>
	/// Removes one of this fighter's own limbs by sending myInfo through the same path the
	/// dismember event uses. The player check there passes only when myInfo.playerNum equals
	/// playerNum.
	/// </summary>
	public void SetLimbs(Members memberToSet)
	{
		SetLimbsDismember(myInfo, memberToSet, false);
	}

	/// <summary>
	/// isHeal true attaches the limb and false removes it. Members.None and any other value leave
	/// all four flags untouched.
	/// </summary>
	public void ChangeLimbState(Members memberToSet, bool isHeal)
	{
		switch (memberToSet)
		{
			case Members.ArmLeft:
				armLeft = isHeal;
				break;
			case Members.ArmRight:
				armRight = isHeal;
				break;
			case Members.LegLeft:
				legLeft = isHeal;
				break;
			case Members.LegRight:
				legRight = isHeal;
				break;
			default:
				return;
		}
	}

	/// <summary>
	/// Ignores events for other players. Otherwise it clears the limb flag first, so the stance is
	/// computed from the new limb set.
	/// </summary>
	public void SetLimbsDismember(GutsCharacterInfo info, Members memberToSet, bool debug)
	{
		if (info.playerNum != playerNum)
		{
			return;
		}
		ChangeLimbState(memberToSet, false);
		SetCurrentStance();
	}

	/// <summary>
	/// The mirror of SetLimbsDismember. It sets the flag back to true, then recomputes the stance.
	/// </summary>
	public void SetLimbsHeal(GutsCharacterInfo info, Members memberToSet, bool debug)
	{
		if (info.playerNum != playerNum)
		{
			return;
		}
		ChangeLimbState(memberToSet, true);
		SetCurrentStance();
	}

	/// <summary>
	/// Maps the 16 arm and leg combinations onto Stance1 to Stance16. Arms pick a block of four in
	/// the order both, left only, right only, none. Legs pick the position inside that block in the
	/// same order. Left arm only plus right leg only gives block 2, position 3, which is Stance7.
	/// The four arm branches and four leg branches cover every case, so a stance is always
	/// assigned.
	/// </summary>
	public void SetCurrentStance()
	{
		if ((armLeft && armRight))
		{
			if ((legLeft && legRight))
			{
				currentStance = CombatStances.Stance1;
			}
			else if ((legLeft && !legRight))
			{
				currentStance = CombatStances.Stance2;
			}
			else if ((!legLeft && legRight))
			{
				currentStance = CombatStances.Stance3;
			}
			else if ((!legLeft && !legRight))
			{
				currentStance = CombatStances.Stance4;
			}
		}
		else if ((armLeft && !armRight))
		{
			if ((legLeft && legRight))
			{
				currentStance = CombatStances.Stance5;
			}
			else if ((legLeft && !legRight))
			{
				currentStance = CombatStances.Stance6;
			}
			else if ((!legLeft && legRight))
			{
				currentStance = CombatStances.Stance7;
			}
			else if ((!legLeft && !legRight))
			{
				currentStance = CombatStances.Stance8;
			}
		}
		else if ((!armLeft && armRight))
		{
			if ((legLeft && legRight))
			{
				currentStance = CombatStances.Stance9;
			}
			else if ((legLeft && !legRight))
			{
				currentStance = CombatStances.Stance10;
			}
			else if ((!legLeft && legRight))
			{
				currentStance = CombatStances.Stance11;
			}
			else if ((!legLeft && !legRight))
			{
				currentStance = CombatStances.Stance12;
			}
		}
		else if ((!armLeft && !armRight))
		{
			if ((legLeft && legRight))
			{
				currentStance = CombatStances.Stance13;
			}
			else if ((legLeft && !legRight))
			{
				currentStance = CombatStances.Stance14;
			}
			else if ((!legLeft && legRight))
			{
				currentStance = CombatStances.Stance15;
			}
			else if ((!legLeft && !legRight))
			{
				currentStance = CombatStances.Stance16;
			}
		}

		// While a heal move is running, the new stance is written into that move's first stance
		// change, so it takes effect through the move. That assumes the move has at least one
		// entry in stanceChanges. Otherwise the move set switches stance at once.
		if (currentMove != null && currentMove.isHeal)
		{
			currentMove.stanceChanges[0].newStance = currentStance;
		}
		else
		{
			SetStanceDelay();
		}
	}

	/// <summary>
	/// Hands the computed stance to the move set, which switches its moves to that stance.
	/// </summary>
	public void SetStanceDelay()
	{
		MoveSet.ChangeMoveStances(currentStance);
	}

	/// <summary>
	/// True only when all four flags are set.
	/// </summary>
	public bool HasAllLimbs()
	{
		if ((armLeft && armRight && legLeft && legRight))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// True when at least one limb remains. The AI choice methods check this before their random
	/// loops, which end only once they draw an attached limb.
	/// </summary>
	public bool HasLimbs()
	{
		if ((armLeft || armRight || legLeft || legRight))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Members.None and any value outside the four limbs log a warning and count as present, so
	/// checks built on this never fail for them.
	/// </summary>
	public bool HasLimb(Members limb)
	{
		switch (limb)
		{
			case Members.None:
				Debug.LogWarning("limbName is NONE!!");
				return true;
			case Members.ArmLeft:
				return armLeft;
			case Members.ArmRight:
				return armRight;
			case Members.LegLeft:
				return legLeft;
			case Members.LegRight:
				return legRight;
			default:
				Debug.LogWarning("LimbName " + limb + "don't exist!");
				return true;
		}
	}

	/// <summary>
	/// Human dismember choice, called for each input reference while this fighter is frozen. It
	/// stops listening once a choice is made.
	/// </summary>
	private void CheckMemberToDismember(AbstractInputController inputController, InputReferences inputRef)
	{
		if (memberToDismemberSet == false)
		{
			if (!(inputController.GetButtonDown(inputRef)))
			{
				return;
			}

			// Face buttons map to limbs: X to left arm, Y to right arm, A to left leg, B to right
			// leg. Every limb named here belongs to the opponent. Other buttons do nothing.
			if (inputRef.engineRelatedButton == InControl.InputControlType.ActionX)
			{
				if (opControlsScript.HasLimb(Members.ArmLeft) == true)
				{
					SetMemberToDismember(Members.ArmLeft);
				}
				else
				{
					// Choosing a limb the opponent has already lost raises the failure event and
					// leaves the choice open for another press.
					ufe.FireGutsMemberChoiceFailed(Members.ArmLeft, myInfo);
				}
			}
			else if (inputRef.engineRelatedButton == InControl.InputControlType.ActionY)
			{
				if (opControlsScript.HasLimb(Members.ArmRight) == true)
				{
					SetMemberToDismember(Members.ArmRight);
				}
				else
				{
					ufe.FireGutsMemberChoiceFailed(Members.ArmRight, myInfo);
				}
			}
			else if (inputRef.engineRelatedButton == InControl.InputControlType.ActionA)
			{
				if (opControlsScript.HasLimb(Members.LegLeft) == true)
				{
					SetMemberToDismember(Members.LegLeft);
				}
				else
				{
					ufe.FireGutsMemberChoiceFailed(Members.LegLeft, myInfo);
				}
			}
			else if (inputRef.engineRelatedButton == InControl.InputControlType.ActionB)
			{
				if (opControlsScript.HasLimb(Members.LegRight) == true)
				{
					SetMemberToDismember(Members.LegRight);
				}
				else
				{
					ufe.FireGutsMemberChoiceFailed(Members.LegRight, myInfo);
				}
			}
		}
	}

	/// <summary>
	/// AI dismember choice, called on each input frame while this fighter is frozen and the
	/// opponent still has a limb.
	/// </summary>
	private void CheckMemberToDismemberAI()
	{
		if ((memberToDismemberSet == false) && (opControlsScript.HasLimbs()))
		{
			{
				// readyActionAI gates the dice, so attempt, reactive and success are each rolled
				// once and kept. Later frames only run the reactive check below.
				if (readyActionAI == false)
				{
					// Chances come from the current AI info's advanced options. Reactive and
					// success are rolled only when the attempt succeeds, so otherwise they keep
					// earlier values.
					actionAIAttempt = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.memberChoiceAttemptChance);
					if (actionAIAttempt == true)
					{
						print("Member Choice will be attempted!");
						actionAIReactive = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.memberChoiceReactiveChance);
						actionAISuccess = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.memberChoiceSuccessChance);
						if (actionAIReactive == true)
						{
							print("Member Choice will be REACTIVE TIME!");
						}
						else
						{
							print("Member Choice will be SET TIME!");
						}
						if (actionAISuccess == true)
						{
							print("Member Choice will be SUCCESSFUL!");
						}
					}

					// A non-reactive attempt picks a random opponent limb after a delay drawn
					// between 0.2 and 1.
					if ((actionAIAttempt == true && actionAIReactive == false))
					{
						ufe.DelayLocalAction(() =>
						{
							SetRandomMemberChoice();
						}
						, ufe.Random.Range(0.2f, 1f));
					}
					readyActionAI = true;
				}
				// A reactive attempt waits until the opponent has chosen a limb to block, then
				// chooses. This repeats each frame until memberToDismemberSet ends the outer
				// check.
				if ((actionAIAttempt == true) && (actionAIReactive == true) && (opControlsScript.memberToBlock != Members.None))
				{
					print("SETTING!!");
					SetReactiveMemberChoice();
				}
			}
		}
	}

	/// <summary>
	/// Human block choice, called for each input reference while the opponent is frozen. It needs a
	/// fresh press, no earlier choice, enough U points, and the stick held in the required
	/// direction.
	/// </summary>
	private void CheckMemberToBlock(AbstractInputController inputController, InputReferences inputRef)
	{
		if (!(inputController.GetButtonDown(inputRef)))
		{
			return;
		}
		if (memberToBlockSet == false)
		{
			// The U point cost is read from the "BlockGuts" row of the data table.
			if (myInfo.currentUPoint >= Google2u.G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required)
			{
				// The raw horizontal axis is rounded. With mirror 1, a stick at 0.7 rounds to 1
				// and passes, while 0.4 rounds to 0 and fails whichever way the fighter faces.
				int axis = Mathf.RoundToInt(inputController.GetAxisRaw(inputController.horizontalAxis));
				// Only the direction that matches mirror opens the choice: negative with mirror
				// -1, positive with mirror 1.
				if ((axis < 0 && mirror == -1) || (axis > 0 && mirror == 1))
				{
					// The same face-button mapping as the dismember choice, but it picks among
					// this fighter's own attached limbs, and a missing limb is ignored without any
					// event.
					if (inputRef.engineRelatedButton == InControl.InputControlType.ActionX)
					{
						if (HasLimb(Members.ArmLeft) == true)
						{
							SetMemberToBlock(Members.ArmLeft);
						}
					}
					else if (inputRef.engineRelatedButton == InControl.InputControlType.ActionY)
					{
						if (HasLimb(Members.ArmRight) == true)
						{
							SetMemberToBlock(Members.ArmRight);
						}
					}
					else if (inputRef.engineRelatedButton == InControl.InputControlType.ActionA)
					{
						if (HasLimb(Members.LegLeft) == true)
						{
							SetMemberToBlock(Members.LegLeft);
						}
					}
					else if (inputRef.engineRelatedButton == InControl.InputControlType.ActionB)
					{
						if (HasLimb(Members.LegRight) == true)
						{
							SetMemberToBlock(Members.LegRight);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// AI block choice. It also needs enough U points, at least one own limb, and guts block
	/// enabled at the current AI difficulty.
	/// </summary>
	private void CheckMemberToBlockAI()
	{
		if ((memberToBlockSet == false) && (HasEnoughUPoint(Google2u.G2U_Data_UPointRequired.Instance.GetRow("BlockGuts")._UPoint_Required)) && (HasLimbs()) && (ufe.GetAIDifficulty().gutsBlockEnabled == true))
		{
			{
				if (readyActionAI == false)
				{
					actionAIAttempt = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.gutsBlockAttemptChance);
					if (actionAIAttempt == true)
					{
						actionAIReactive = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.gutsBlockReactiveChance);
						actionAISuccess = CalculateRandomChance(ufe.GetCurrentAIInfo().advancedOptions.gutsBlockSuccessChance);
					}
					if ((actionAIAttempt == true) && (actionAIReactive == false))
					{
						ufe.DelayLocalAction(() =>
						{
							SetRandomMemberToBlock();
						}
						, ufe.Random.Range(0.2f, 1f));
					}
					readyActionAI = true;
				}
				// A reactive block waits for memberToDismember, which the opponent writes into
				// this object through its SetMemberToDismember.
				if ((actionAIAttempt == true) && (actionAIReactive == true) && (memberToDismember != Members.None))
				{
					SetReactiveMemberToBlock();
				}
			}
		}
	}

	/// <summary>
	/// A successful roll blocks exactly the limb the opponent chose. A failed one picks a random
	/// own limb, which may or may not match.
	/// </summary>
	private void SetReactiveMemberToBlock()
	{
		if (actionAISuccess == true)
		{
			SetMemberToBlock(memberToDismember);
		}
		else
		{
			SetRandomMemberToBlock();
		}
	}

	/// <summary>
	/// Draws an index from 0 to 3 and maps it to ArmLeft, ArmRight, LegLeft, LegRight. It keeps
	/// drawing until the index lands on a limb this fighter still has.
	/// </summary>
	private void SetRandomMemberToBlock()
	{

		bool searching = true;
		while (searching == true)
		{
			switch (ufe.Random.Range(0, 4))
			{
				case 0:
					if (armLeft == true)
					{
						SetMemberToBlock(Members.ArmLeft);
						searching = false;
					}
					break;
				case 1:
					if (armRight == true)
					{
						SetMemberToBlock(Members.ArmRight);
						searching = false;
					}
					break;
				case 2:
					if (legLeft == true)
					{
						SetMemberToBlock(Members.LegLeft);
						searching = false;
					}
					break;
				case 3:
					if (legRight == true)
					{
						SetMemberToBlock(Members.LegRight);
						searching = false;
					}
					break;
			}
		}
	}

	/// <summary>
	/// Returns false for a zero chance without drawing. Otherwise it draws a value between 0 and 1
	/// and passes when the draw is at most the chance. With chance 0.25, a draw of 0.2 passes and
	/// 0.4 fails. A chance of 1 or more passes every draw in that range.
	/// </summary>
	private bool CalculateRandomChance(float chance)
	{
		if (chance == 0)
		{
			return false;
		}
		float randomChance = ufe.Random.Range(0f, 1f);
		if ((randomChance >= 0) && (randomChance <= chance))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// A successful roll excludes the limb the opponent is blocking. A failed one picks from all of
	/// the opponent's limbs, so it may hit the blocked one.
	/// </summary>
	private void SetReactiveMemberChoice()
	{
		if (actionAISuccess == true)
		{
			SetRandomMemberChoice(opControlsScript.memberToBlock);
		}
		else
		{
			SetRandomMemberChoice();
		}
	}

	private void SetRandomMemberChoice()
	{
		SetRandomMemberChoice(Members.None);
	}

	/// <summary>
	/// With an exception set, the choice is abandoned when the opponent has one limb or none. The
	/// loop below can only end on a limb that is not the exception. For example, an opponent with
	/// only LegRight and exception LegRight returns at once.
	/// </summary>
	private void SetRandomMemberChoice(Members exception)
	{
		if (exception != Members.None)
		{
			if (opControlsScript.GetPossibleLimbsList().Count <= 1)
			{
				return;
			}
		}
		bool searching = true;
		print("CHOOSING RANDOM MEMBER CHOICE");
		// Draws 0 to 3 for ArmLeft, ArmRight, LegLeft, LegRight on the opponent. It repeats until
		// it draws an attached limb that is not the exception.
		while (searching == true)
		{
			switch (ufe.Random.Range(0, 4))
			{
				case 0:
					if ((opControlsScript.armLeft == true) && (exception != Members.ArmLeft))
					{
						SetMemberToDismember(Members.ArmLeft);
						searching = false;

					}
					break;
				case 1:
					if (opControlsScript.armRight == true && (exception != Members.ArmRight))
					{
						SetMemberToDismember(Members.ArmRight);
						searching = false;

					}
					break;
				case 2:
					if (opControlsScript.legLeft == true && (exception != Members.LegLeft))
					{
						SetMemberToDismember(Members.LegLeft);
						searching = false;

					}
					break;
				case 3:
					if (opControlsScript.legRight == true && (exception != Members.LegRight))
					{
						SetMemberToDismember(Members.LegRight);
						searching = false;
					}
					break;
			}
		}
	}

	/// <summary>
	/// When quick stand is enabled, pressing up while knocked down cuts the remaining stun to the
	/// configured quick stand time.
	/// </summary>
	private void CheckQuickStand(AbstractInputController inputController)
	{
		if (UFE.config.knockDownOptions.quickStandActive == true)
		{
			if (inputController.GetButtonDown(InControl.InputControlType.DPadUp))
			{
				// This only lowers the stun time. A stun already shorter than quickStandTime stays
				// unchanged.
				if (stunTime > UFE.config.knockDownOptions.quickStandTime)
				{
					stunTime = UFE.config.knockDownOptions.quickStandTime;
				}
			}
		}
	}

	/// <summary>
	/// Writes the chosen limb into the opponent's memberToDismember, where the opponent's reactive
	/// block AI reads it. It marks this side's choice as made and announces it.
	/// </summary>
	public void SetMemberToDismember(Members _member)
	{
		print("Member to Dismember Set! - " + _member);
		opControlsScript.memberToDismember = _member;
		memberToDismemberSet = true;
		ufe.FireGutsMemberChosen(_member, myInfo);
	}

	/// <summary>
	/// Unlike the dismember choice, the blocked limb is stored on this fighter.
	/// </summary>
	private void SetMemberToBlock(Members _member)
	{
		print("Member to Block Set! - " + _member);
		memberToBlock = _member;
		memberToBlockSet = true;
		ufe.FireGutsMemberChosen(_member, myInfo);
	}

	/// <summary>
	/// Called at the start of every translateInputs. When the controller is a GutsInputController,
	/// it rebinds the device for player 1 or for any other player number.
	/// </summary>
	private void SetupTranslateInputs(GutsInputController inputController)
	{
		if (inputController != null)
		{
			if (playerNum == 1)
			{
				inputController.Device = ufe.p1Device;
			}
			else
			{
				inputController.Device = ufe.p2Device;
			}
		}
		// The four up and down references are created once and then reused. Their heldDown values
		// carry hold timing from frame to frame.
		if (_downPAD == null)
		{
			_downPAD = new InputReferences()
			{
				engineRelatedButton = InControl.InputControlType.DPadDown
			};
		}
		if (_upPAD == null)
		{
			_upPAD = new InputReferences()
			{
				engineRelatedButton = InControl.InputControlType.DPadUp
			};
		}

		if (_downSTICK == null)
		{
			_downSTICK = new InputReferences()
			{
				engineRelatedButton = InControl.InputControlType.LeftStickDown
			};
		}
		if (_upSTICK == null)
		{
			_upSTICK = new InputReferences()
			{
				engineRelatedButton = InControl.InputControlType.LeftStickUp
			};
		}
	}

	/// <summary>
	/// Private hold trackers for d-pad and left-stick up and down. Only the jump and crouch code
	/// uses them, apart from the normal input references.
	/// </summary>
	InputReferences _downPAD;
	InputReferences _upPAD;
	InputReferences _downSTICK;
	InputReferences _upSTICK;
	/// <summary>
	/// The order of steps matters. The guts choice branches return before any movement, and the
	/// locks return before directions are read. The first move that GetMove returns is buffered and
	/// ends the frame.
	/// </summary>
	protected override void translateInputs(AbstractInputController inputController)
	{
		SetupTranslateInputs(inputController as GutsInputController);
		// Input is ignored until both fighters have finished their intros.
		if ((introPlayed == false) || (opControlsScript.introPlayed == false))
		{
			return;
		}
		// While frozen, this fighter only chooses which of the opponent's limbs to take.
		if (gutsFrozen == true)
		{
			if (isIA == false)
			{
				foreach (InputReferences inputRef in inputController.inputReferences)
				{
					CheckMemberToDismember(inputController, inputRef);
				}
			}
			else
			{
				CheckMemberToDismemberAI();
			}
			return;
		}
		// While the opponent is frozen, this fighter only chooses which limb to block.
		if (opControlsScript.gutsFrozen == true)
		{
			if (isIA == false)
			{
				foreach (InputReferences inputRef in inputController.inputReferences)
				{
					CheckMemberToBlock(inputController, inputRef);
				}
			}
			else
			{
				CheckMemberToBlockAI();
			}
			return;
		}
		// Quick stand is checked only when knocked down with no consecutive crumple. It still runs
		// when movement is locked below.
		if (currentState == PossibleStates.Down && consecutiveCrumple == 0)
		{
			CheckQuickStand(inputController);
		}
		// Inputs locked with movement disallowed, or movements locked, end the frame here, so
		// quick stand is the last thing handled.
		if ((UFE.config.lockInputs == true) && (UFE.config.roundOptions.allowMovement == false))
		{
			return;
		}
		if (UFE.config.lockMovements == true)
		{
			return;
		}

		//	F O R W A R D / B A C K	[M O V E M E N T]
		if (isIA == true)
		{
			// The AI reads the horizontal axis. A human's dirX comes from the overload called with
			// verticalAxis and true.
			dirX = inputController.GetAxisRaw(inputController.horizontalAxis);
		}
		else
		{
			dirX = inputController.GetAxisRaw(inputController.verticalAxis, true);
		}
		// With the stick near the horizontal centre, a grounded fighter that is not hit, stunned
		// or in a move stands again.
		if ((dirX < 0.1f) && (dirX > -0.1f))
		{
			if ((dirX < 0.3f) && (dirX > -0.3f))
			{
				if (myPhysicsScript.isGrounded && !myHitBoxesScript.isHit && currentSubState != SubStates.Stunned && currentMove == null)
				{
					currentState = PossibleStates.Stand;
					if (UFE.config.blockOptions.blockType == BlockType.HoldBack)
					{
						potentialBlock = false;
					}
				}
			}
		}

		// Walking needs a stick past ±0.5 and a fighter that is standing or airborne, not
		// blocking, not stunned and with no current move. Both the 0.5 threshold and the 0.1
		// neutral band must be kept in step with the standing reset above.
		if ((dirX > 0.5f) || (dirX < -0.5f))
		{
			if (currentState != PossibleStates.Crouch && isBlocking == false && currentSubState != SubStates.Stunned && !blockStunned && currentMove == null && myMoveSetScript.basicMoves.moveEnabled)
			{
				if (currentState == PossibleStates.Stand)
				{
					// The rounded axis gives -1 or 1 for the direction, and -mirror gives the
					// facing.
					myPhysicsScript.Move(-mirror, Mathf.RoundToInt(dirX));
				}
				else
				{
					myPhysicsScript.MoveOnAir(-mirror, Mathf.RoundToInt(dirX));
				}

				// In hold-back block mode, moving away from the opponent arms a potential block.
				// That is a negative dirX when mirror is -1 and a positive one otherwise, and it
				// happens only when not taking off and blocking is enabled.
				if (mirror == -1)
				{
					if (dirX < 0 && UFE.config.blockOptions.blockType == BlockType.HoldBack && myPhysicsScript.isTakingOff == false && myMoveSetScript.basicMoves.blockEnabled == true)
					{
						potentialBlock = true;
					}
				}
				else
				{
					if (dirX > 0 && UFE.config.blockOptions.blockType == BlockType.HoldBack && myPhysicsScript.isTakingOff == false && myMoveSetScript.basicMoves.blockEnabled == true)
					{
						potentialBlock = true;
					}
				}
			}
		}


		//	U P	&	D O W N	[	M O V E M E N T	]
		float dirY;
		// The vertical read mirrors the horizontal one. The AI uses the plain call, and a human
		// passes false.
		if (isIA == true)
		{
			dirY = inputController.GetAxisRaw(inputController.verticalAxis);
		}
		else
		{
			dirY = inputController.GetAxisRaw(inputController.verticalAxis, false);
		}
		// Guts moves can be cast only when the vertical axis is exactly 0. Beyond ±0.5 this turns
		// off, and values in between leave the previous setting.
		if ((dirY > 0.5f) || (dirY < -0.5f))
		{
			if (dirY != 0)
			{
				canCastGutsMove = false;
			}

			if (dirY > 0)
			{
				if (myPhysicsScript.isTakingOff == false && myPhysicsScript.isLanding == false)
				{
					// On the first frame of an up press, at least one hold timer is still 0. That
					// frame is the only chance for an air jump or an up move.
					if ((_upPAD.heldDown == 0) || (_upSTICK.heldDown == 0))
					{
						// An air jump needs the fighter airborne, with jumping allowed and not
						// deactivated, and multiJump above 1.
						if (myPhysicsScript.isGrounded == false && myInfo.physics.canJump == true && ufe.deactivateJump == false && multiJump > 1)
						{
							potentialBlock = false;
							myPhysicsScript.Jump();
						}

						// A move found for up ends the frame before a ground jump can start.
						if (testMoveExecution(InControl.InputControlType.DPadUp, false))
						{
							return;
						}
					}

					// A ground jump starts only from a free standing state with nothing buffered
					// or running.
					if ((myPhysicsScript.freeze == false) && (!myPhysicsScript.IsJumping()) && (storedMove == null) && (currentMove == null) && (currentState == PossibleStates.Stand) && (currentSubState != SubStates.Stunned) 
						&& (isBlocking == false) && myInfo.physics.canJump == true && !blockStunned && myMoveSetScript.basicMoves.jumpEnabled && ufe.deactivateJump == false)
					{
						// Take-off lasts jumpDelay frames turned into seconds. For example,
						// jumpDelay 6 at 60 fps gives 0.1 s before Jump runs.
						float takeOffTimer = (float)myInfo.physics.jumpDelay / (float)UFE.config.fps;
						myPhysicsScript.isTakingOff = true;
						potentialBlock = false;
						potentialParry = 0;
						ufe.DelaySynchronizedAction(myPhysicsScript.Jump, takeOffTimer);
						if (myMoveSetScript.AnimationExists(myMoveSetScript.basicMoves.takeOff.name))
						{
							myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.takeOff);
							if (myMoveSetScript.basicMoves.takeOff.autoSpeed == true)
							{
								// An auto-speed take-off clip is stretched to fit that delay. A
								// 0.5 s clip over 0.1 s plays at speed 5.
								myMoveSetScript.SetAnimationSpeed(myMoveSetScript.basicMoves.takeOff.name, myMoveSetScript.GetAnimationLenght(myMoveSetScript.basicMoves.takeOff.name) / takeOffTimer);
							}
						}
					}
				}
				// The up timers grow after the tests, which is why the first frame above still
				// reads 0.
				_upPAD.heldDown += Time.fixedDeltaTime;
				_upSTICK.heldDown += Time.fixedDeltaTime;
			}//	U P

			else if (dirY < 0)
			{
				// The down timers grow before the test, so on the first frame both hold exactly
				// one fixedDeltaTime.
				_downPAD.heldDown += Time.fixedDeltaTime;
				_downSTICK.heldDown += Time.fixedDeltaTime;
				if ((_downPAD.heldDown == Time.fixedDeltaTime) && (_downSTICK.heldDown == Time.fixedDeltaTime))
				{
					// The down move ends the frame only when both the d-pad down test and the
					// stick down test find a move.
					if ((testMoveExecution(InControl.InputControlType.DPadDown, false) && testMoveExecution(InControl.InputControlType.LeftStickDown, false)))
					{
						return;
					}
				}

				// Crouching needs the fighter grounded, free, not stunned, not taking off and with
				// crouch enabled. It switches the state and plays the plain or blocking crouch
				// pose.
				if (myPhysicsScript.freeze == false && myPhysicsScript.isGrounded == true && currentMove == null && currentSubState != SubStates.Stunned
					&& myPhysicsScript.isTakingOff == false && !blockStunned && myMoveSetScript.basicMoves.crouchEnabled == true)
				{
					currentState = PossibleStates.Crouch;
					if (!myMoveSetScript.IsAnimationPlaying(myMoveSetScript.basicMoves.crouching.name))
					{
						if ((!isBlocking) && (!myMoveSetScript.IsAnimationPlaying(myMoveSetScript.basicMoves.crouching.name)))
						{
							myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.crouching);
							ufe.FireCrouching(myInfo);
						}
						if (isBlocking && !myMoveSetScript.IsAnimationPlaying(myMoveSetScript.basicMoves.blockingCrouchingPose.name))
						{
							myMoveSetScript.PlayBasicMove(myMoveSetScript.basicMoves.blockingCrouchingPose);
							ufe.FireCrouching(myInfo);
						}
					}
					ufe.FireCrouchingHeld(myInfo);
				}
			}//	D O W N
		}
		else
		{
			if (dirY == 0)
			{
				canCastGutsMove = true;
			}
			// The holds are cleared at neutral, so the first-frame tests for up and down match
			// on every new press.
			_upPAD.heldDown = 0;
			_upSTICK.heldDown = 0;
			_downPAD.heldDown = 0;
			_downSTICK.heldDown = 0;
		}

		// Any airborne frame drops a pending block.
		if (myPhysicsScript.isGrounded == false)
		{
			potentialBlock = false;
		}

		FrameLog.LogFormat(LogType.Log, "translateInputs dirX {0} dirY {1}", dirX, dirY);

		if (inputController.inputReferences.Count <= 0)
		{
			return;
		}

		// Each reference goes through held-axis release, then axis and button combinations, then
		// normal button handling. A buffered move returns at once.
		foreach (InputReferences inputRef in inputController.inputReferences)
		{
			// Trigger-axis inputs count only with a full gauge and outside a guts move. The same
			// test repeats at every stage that reads a trigger.
			if ((inputRef.inputType == InputType.TriggerAxis) && (myInfo.currentGaugePoints != myInfo.maxGaugePoints))
			{
				continue;
			}
			if ((inputRef.inputType == InputType.TriggerAxis) && (ufe.isInGutsMove == true))
			{
				continue;
			}
			//	H E L D
			if (inputRef.inputType != InputType.Button && inputRef.inputType != InputType.TriggerAxis)
			{
				// An axis reference that had a hold and has now returned to 0 is sent to GetMove
				// with that hold time, for charge-style moves. The hold is then cleared.
				if (inputRef.heldDown > 0 && inputController.GetAxisRaw(inputRef) == 0)
				{
					if (UFE.config.blockOptions.blockType == BlockType.HoldBack)
					{
						potentialBlock = false;
					}

					MoveInfo executedMove;
					executedMove = myMoveSetScript.GetMove(new InControl.InputControlType[] { inputRef.engineRelatedButton }, inputRef.heldDown, currentMove, true);
					inputRef.heldDown = 0f;
					if (executedMove != null)
					{
						StoreMove(executedMove);
						return;
					}
				}
			}

			// An axis held away from centre while a button or trigger is newly pressed forms a
			// two-input move.
			if (inputRef.inputType != InputType.Button && inputController.GetAxisRaw(inputRef) != 0)
			{
				if ((inputRef.inputType == InputType.TriggerAxis) && (myInfo.currentGaugePoints != myInfo.maxGaugePoints))
				{
					continue;
				}
				if ((inputRef.inputType == InputType.TriggerAxis) && (ufe.isInGutsMove == true))
				{
					continue;
				}

				foreach (InputReferences inputRef2 in inputController.inputReferences)
				{
					if ((inputRef2.inputType == InputType.TriggerAxis) && (myInfo.currentGaugePoints != myInfo.maxGaugePoints))
					{
						continue;
					}
					if ((inputRef2.inputType == InputType.TriggerAxis) && (ufe.isInGutsMove == true))
					{
						continue;
					}
					// D-pad references never count as the second input of a combination.
					if ((inputRef2.engineRelatedButton == InControl.InputControlType.DPadLeft) || (inputRef2.engineRelatedButton == InControl.InputControlType.DPadRight) || (inputRef2.engineRelatedButton == InControl.InputControlType.DPadUp) || (inputRef2.engineRelatedButton == InControl.InputControlType.DPadDown))
					{
						continue;
					}

					if ((inputRef2.inputType == InputType.Button) || (inputRef2.inputType == InputType.TriggerAxis))
					{
						if (inputController.GetButtonDown(inputRef2))
						{
							InControl.InputControlType button = inputRef.engineRelatedButton;
							if (inputRef.inputType == InputType.HorizontalAxis)
							{
								float axis = inputController.GetAxisRaw(inputRef);
								// The horizontal axis is turned into a direction relative to
								// facing. With mirror 1 and axis 1, dir is -1, which gives
								// DPadLeft.
								float dir = axis * ((mirror > 0) ? -1 : 1);
								button = (dir > 0) ? InControl.InputControlType.DPadRight : InControl.InputControlType.DPadLeft;
							}
							else if (inputRef.inputType == InputType.VerticalAxis)
							{
								button = (inputController.GetAxisRaw(inputRef) > 0) ? InControl.InputControlType.DPadUp : InControl.InputControlType.DPadDown;
							}

							MoveInfo executedMove;
							// The direction comes first and the pressed button second in the
							// sequence given to GetMove.
							executedMove = myMoveSetScript.GetMove(new InControl.InputControlType[] { button, inputRef2.engineRelatedButton }, 0, currentMove, false, false);
							if (executedMove != null)
							{
								StoreMove(executedMove);
								return;
							}
						}
					}
				}
			}



			// N O R M A L	M O V E S
			if ((inputRef.inputType == InputType.Button) || (inputRef.inputType == InputType.TriggerAxis))
			{
				// Normal moves are skipped entirely while inputs are locked.
				if (UFE.config.lockInputs == false)
				{
					if ((inputRef.inputType == InputType.TriggerAxis) && (myInfo.currentGaugePoints != myInfo.maxGaugePoints))
					{
						continue;
					}
					if ((inputRef.inputType == InputType.TriggerAxis) && (ufe.isInGutsMove == true))
					{
						continue;
					}
					if (inputController.GetButton(inputRef))
					{
						InControl.InputControlType button;
						// Stick directions are mapped to their d-pad equivalents, so the move set
						// only sees d-pad directions.
						if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickLeft)
						{
							button = InControl.InputControlType.DPadLeft;
						}
						else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickRight)
						{
							button = InControl.InputControlType.DPadRight;
						}
						else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickUp)
						{
							button = InControl.InputControlType.DPadUp;
						}
						else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickDown)
						{
							button = InControl.InputControlType.DPadDown;
						}
						else
						{
							button = inputRef.engineRelatedButton;
						}
						// For humans, left and right are swapped when mirror is positive, so moves
						// are read relative to facing. AI input is used as it comes.
						if (isIA == false)
						{
							if (button == InControl.InputControlType.DPadRight && mirror > 0)
							{
								button = InControl.InputControlType.DPadLeft;
							}
							else if (button == InControl.InputControlType.DPadLeft && mirror > 0)
							{
								button = InControl.InputControlType.DPadRight;
							}
						}

						// Holding a block button sets a potential block and starts the block
						// check, unless the fighter is stunned, taking off, block-stunned or has
						// blocking disabled.
						if ((myMoveSetScript.CompareBlockButtons(button)) && (currentSubState != SubStates.Stunned)
							&& myPhysicsScript.isTakingOff == false && !blockStunned && myMoveSetScript.basicMoves.blockEnabled == true)
						{
							potentialBlock = true;
							CheckBlocking(true);
						}

						// Hold time adds up each frame while the button stays down. The release
						// branch uses it and then clears it.
						inputRef.heldDown += Time.fixedDeltaTime;

						if (ufe.deactivatePlinking == false)
						{
							// Plinking window: while no move is running and this button has been
							// held no longer than plinkingDelay frames, a second button pressed
							// now can form a two-button move. For example, 4 frames at 60 fps is
							// about 0.067 s.
							if (currentMove == null && inputRef.heldDown <= (float)UFE.config.plinkingDelay / (float)UFE.config.fps)
							{
								foreach (InputReferences inputRef2 in inputController.inputReferences)
								{
									if (inputRef2 != inputRef && inputRef2.inputType == InputType.Button && inputController.GetButtonDown(inputRef2))
									{
										inputRef2.heldDown += Time.fixedDeltaTime;

										MoveInfo executedMove = myMoveSetScript.GetMove(new InControl.InputControlType[] { button, inputRef2.engineRelatedButton }, 0, currentMove, false, true);
										if (executedMove != null)
										{
											if (currentMove == null || currentMove.currentFrame <= UFE.config.plinkingDelay)
											{
												// The current move is ended before the two-button
												// move is buffered.
												KillCurrentMove();
												StoreMove(executedMove);
												return;
											}
										}
									}
								}
							}
						}
					}

					if (inputController.GetButtonDown(inputRef))
					{
						// A trigger press looks up its own input alone, without any direction
						// mapping.
						if (inputRef.inputType == InputType.TriggerAxis)
						{
							if (myInfo.currentGaugePoints != myInfo.maxGaugePoints)
							{
								continue;
							}
							if (ufe.isInGutsMove == true)
							{
								continue;
							}
							MoveInfo executedMove;
							executedMove = myMoveSetScript.GetMove(new InControl.InputControlType[] { inputRef.engineRelatedButton }, 0, currentMove, false);
							if (executedMove != null)
							{
								StoreMove(executedMove);
								return;
							}
						}
						else
						{
							InControl.InputControlType button;
							if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickLeft)
							{
								button = InControl.InputControlType.DPadLeft;
							}
							else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickRight)
							{
								button = InControl.InputControlType.DPadRight;
							}
							else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickUp)
							{
								button = InControl.InputControlType.DPadUp;
							}
							else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickDown)
							{
								button = InControl.InputControlType.DPadDown;
							}
							else
							{
								button = inputRef.engineRelatedButton;
							}
							if (isIA == false)
							{
								if (button == InControl.InputControlType.DPadRight && mirror > 0)
								{
									button = InControl.InputControlType.DPadLeft;
								}
								else if (button == InControl.InputControlType.DPadLeft && mirror > 0)
								{
									button = InControl.InputControlType.DPadRight;
								}
							}
							MoveInfo executedMove = myMoveSetScript.GetMove(new InControl.InputControlType[] { button }, 0, currentMove, false);
							if (executedMove != null)
							{
								StoreMove(executedMove);
								return;
							}
						}
					}

					// On release, a matching charge move is buffered first. Only if there is none
					// does a block button drop the block.
					if (inputController.GetButtonUp(inputRef))
					{
						InControl.InputControlType button;
						if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickLeft)
						{
							button = InControl.InputControlType.DPadLeft;
						}
						else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickRight)
						{
							button = InControl.InputControlType.DPadRight;
						}
						else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickUp)
						{
							button = InControl.InputControlType.DPadUp;
						}
						else if (inputRef.engineRelatedButton == InControl.InputControlType.LeftStickDown)
						{
							button = InControl.InputControlType.DPadDown;
						}
						else
						{
							button = inputRef.engineRelatedButton;
						}
						if (isIA == false)
						{
							if (button == InControl.InputControlType.DPadRight && mirror > 0)
							{
								button = InControl.InputControlType.DPadLeft;
							}
							else if (button == InControl.InputControlType.DPadLeft && mirror > 0)
							{
								button = InControl.InputControlType.DPadRight;
							}
						}
						// GetMove gets the length of the hold just released; the hold is cleared after.
						MoveInfo executedMove;
						executedMove = myMoveSetScript.GetMove(new InControl.InputControlType[] { button }, inputRef.heldDown, currentMove, true);
						inputRef.heldDown = 0;
						if (executedMove != null)
						{
							StoreMove(executedMove);
							return;
						}

						if ((myMoveSetScript.CompareBlockButtons(button)) && (myPhysicsScript.isTakingOff == false))
						{
							potentialBlock = false;
							CheckBlocking(false);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Buffers the move instead of running it. Any earlier buffered move is replaced.
	/// </summary>
	private void StoreMove(MoveInfo _move)
	{
		FrameLog.Log("StoreMove " + _move.moveName);
		storedMove = _move;
		// The buffer lasts executionBufferTime frames turned into seconds. For example, 10 frames
		// at 60 fps is about 0.167 s.
		storedMoveTime = (float)UFE.config.executionBufferTime / (float)UFE.config.fps;
	}

	/// <summary>
	/// Removes each handler Awake added, so a destroyed fighter no longer reacts to UFE events.
	/// </summary>
	private void OnDestroy()
	{
		ufe.OnDismember -= SetLimbsDismember;
		ufe.OnHeal -= SetLimbsHeal;
		ufe.OnDismember -= UpdateLimbsRemoved;
		ufe.OnGutsMove -= UpdateGutsMovesTotal;
		ufe.OnHit -= UpdateHitBlood;
		ufe.OnRoundEnds -= UpdateBloodPerSecond;
		ufe.OnDismember -= AddUPoint;
		ufe.OnGutsPanelStart -= GutsPanelStart;
		ufe.OnGutsPanelEnd -= GutsPanelEnd;
		ufe.OnOpponentAdded -= OpponentAdded;
		ufe.OnFixedUpdate -= OnFixedUpdate;
	}
}

// Stand-in for the UFE fighting engine's fighter controller base (of the game's ControlsScript):
// the fighter's state fields, move execution from the move list, blocking, U-points, and the step
// that the engine runs for each fighter. Not UFE itself: written from what ControlsScript uses.
using System.Collections.Generic;
using InControl;
using UnityEngine;

public class UFEBaseControlsScript : MonoBehaviour
{
	protected UFE ufe;
	public AbstractInputController inputController;
	public GutsCharacterInfo myInfo;
	public ControlsScript opControlsScript;

	public int mirror;
	public int roundsWon;
	public int playerNum;
	public int airJuggleHits;
	public int consecutiveCrumple;
	public int limbInUseOriginalPlayer;
	public int gutsMovesConnected;
	public int gutsMovesTotal;
	public int limbsRemoved;
	public int bloodLost;
	public int comboHitsMax;
	public int currentNumberOfLimbs = 4;
	public int comboHits;
	public int multiJump = 1;

	public float stunTime;
	public float normalizedDistance;
	public float normalizedJumpArc;
	public float potentialParry;
	public float shakeDensity;
	public float horizontalForce;
	public float standardYRotation;
	public float hitStunDeceleration;
	public float afkTimer;
	public float storedMoveTime;
	public float bleedingTime;
	public float dirX;
	public float comboDamage;
	public float comboHitDamage;

	public bool isBlocking;
	public bool blockStunned;
	public bool potentialBlock;
	public bool firstHit;
	public bool isDead;
	public bool isAirRecovering;
	public bool armRight = true;
	public bool armLeft = true;
	public bool legRight = true;
	public bool legLeft = true;
	public bool noLegs;
	public bool isIA;
	public bool applyRootMotion;
	public bool hitDetected;
	public bool shakeCharacter;
	public bool shakeCamera;
	public bool ignoreCollisionMass;
	public bool lit;
	public bool roundMsgCasted;
	public bool outroPlayed;
	public bool memberToDismemberSet;
	public bool memberToBlockSet;
	public bool canCastGutsMove;
	public bool gutsFrozen;
	public bool gutsBlockConfirmed;
	public bool comboBlocked;
	public bool isAdditionalOpponent;
	public bool lockMirror;
	public bool movesDisabled;
	public bool introPlayed;
	public bool readyActionAI;
	public bool actionAIAttempt;
	public bool actionAIReactive;
	public bool actionAISuccess;
	public bool debugger;
	public bool aiDebugger;
	public bool doAllFixedUpdate;
	public bool callGutsMove;
	public string currentHitAnimation;
	public Members limbInUse;

	public PossibleStates currentState;
	public SubStates currentSubState;
	public BasicMoveReference currentBasicMove;
	public AirRecoveryType airRecoveryType;
	public AnimatorStateInfo currentBaseState;
	public Quaternion targetRotation = Quaternion.identity;
	public StandUpOptions standUpOverride;
	public Members memberToDismember;
	public Members memberToBlock;
	public Members currentMemberToHeal;

	public MoveInfo currentMove;
	public MoveInfo storedMove;
	public GameObject character;
	public GameObject opponent;
	public GameObject emulatedCam;
	public PullIn activePullIn;
	public Hit currentHit;
	public PhysicsScript myPhysicsScript;
	public PhysicsScript opPhysicsScript;
	public PhysicsScript Physics;
	public MoveSetScript myMoveSetScript;
	public MoveSetScript MoveSet;
	public HitBoxesScript myHitBoxesScript;
	public HitBoxesScript opHitBoxesScript;
	public CharacterVisual characterVisual;
	public HazardsManager hazardManager;
	public HeadLookScript headLookScript;
	public UsableObject objectInUse;
	public UsableObject currentUsableObjectThrown;
	public MemberObject currentMemberObjectThrown;
	public Shader[] normalShaders = new Shader[0];
	public Color[] normalColors = new Color[0];
	public List<GameObject> projectiles = new List<GameObject>();

	public UFEBaseControlsScript()
	{
	}

	/// <summary>The state that a new round starts from; limbs and scores stay.</summary>
	public virtual void ResetData(bool resetLife)
	{
		currentState = PossibleStates.Stand;
		currentSubState = SubStates.Resting;
		currentMove = null;
		storedMove = null;
		stunTime = 0f;
		bleedingTime = 0f;
		isBlocking = false;
		potentialBlock = false;
		gutsFrozen = false;
		myHitBoxesScript.isHit = false;
	}

	protected virtual void translateInputs(AbstractInputController inputController)
	{
	}

	/// <summary>
	/// The engine's step for this fighter: facing and distance to the opponent (0 to 1 of the
	/// round's maxDistance), inputs, then the running move (which ends after its frames) and the
	/// stored one (which starts when none runs, a guts move spending the gauge, or lapses), then
	/// stun time.
	/// </summary>
	internal void DoFixedUpdate()
	{
		if (!lockMirror)
		{
			mirror = transform.position.x <= opControlsScript.transform.position.x ? -1 : 1;
		}
		normalizedDistance = Mathf.Clamp01(Vector3.Distance(transform.position, opControlsScript.transform.position) / UFE.config.roundOptions.maxDistance);
		translateInputs(inputController);
		if (currentMove != null && ++currentMove.currentFrame >= currentMove.totalFrames)
		{
			foreach (StanceChange change in currentMove.stanceChanges)
			{
				myMoveSetScript.ChangeMoveStances(change.newStance);
			}
			currentMove = null;
		}
		if (storedMove != null)
		{
			if (currentMove == null)
			{
				currentMove = storedMove;
				storedMove = null;
				currentMove.currentFrame = 0;
				myMoveSetScript.PlayMove(currentMove);
				if (currentMove.gutsMove)
				{
					myInfo.currentGaugePoints = 0f;
					ufe.FireGutsMove(currentMove, myInfo);
				}
			}
			else if ((storedMoveTime -= Time.fixedDeltaTime) <= 0f)
			{
				storedMove = null;
			}
		}
		if (stunTime > 0f && (stunTime -= Time.fixedDeltaTime) <= 0f)
		{
			stunTime = 0f;
			myHitBoxesScript.isHit = false;
			currentSubState = SubStates.Resting;
			currentState = PossibleStates.Stand;
		}
	}

	/// <summary>Stores the move that the button starts, if the move list holds one.</summary>
	public bool testMoveExecution(InputControlType button, bool forceExecution)
	{
		MoveInfo move = myMoveSetScript.GetMove(new InputControlType[] { button }, 0f, currentMove, false, forceExecution);
		if (move == null)
		{
			return false;
		}
		storedMove = move;
		storedMoveTime = (float)UFE.config.executionBufferTime / (float)UFE.config.fps;
		return true;
	}

	public void KillCurrentMove()
	{
		currentMove = null;
	}

	/// <summary>Blocks while a block is possible on the ground.</summary>
	public void CheckBlocking(bool flag)
	{
		isBlocking = flag && potentialBlock && myPhysicsScript.isGrounded;
	}

	/// <summary>A U-point for each limb that the opponent loses.</summary>
	public void AddUPoint(GutsCharacterInfo player, Members member, bool debug)
	{
		if (player.playerNum != playerNum)
		{
			myInfo.currentUPoint++;
		}
	}

	public bool HasEnoughUPoint(int required)
	{
		return myInfo.currentUPoint >= required;
	}
}

/*
 * Counts gameplay, menu and tutorial events in memory and sends them as GameAnalytics design
 * events. SignEvents looks up the scene's managers and attaches handlers, and each handler bumps a
 * counter. Session counters (menu, character, stage, tutorial, hazard and U-point use) are sent
 * and zeroed by SessionEnding. That happens on quit, stage selection, tutorial completion, destroy
 * and fight end. Fight counters (dismembers, guts moves, jumps, blood) are sent at game end by
 * SetEndingFight and SendTrackingToAnalytics, then zeroed by ResetValues. A story-mode flag spans
 * several fights so that one run reports a single Start and then a Complete or Fail progression.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System.Xml.Serialization;
using System;
using Photon;

public class GutsAnalytics : MonoBehaviour
{
    /// <summary>
    /// Fight counters: SetValue adds to them during a fight, SendTrackingToAnalytics sends them and
    /// ResetValues zeroes them.
    /// </summary>
    int dismembersTotal;
    int dismemberLeftArm;
    int dismemberRightArm;
    int dismemberLeftLeg;
    int dismemberRightLeg;
    int normalHitsConected;
    int gutsMoveTotal;
    int gutsMoveConected;
    int jump;
    /// <summary>
    /// Blood for the current fight. SetValue adds 10 per normal hit and 100 per connected guts
    /// move, and the bleeding amount is added only when the fight is sent.
    /// </summary>
    int bloodLost;
    /// <summary>
    /// Bleeding amount that Update recomputes as whole seconds × dismembers × 3. For example, 5.7 s
    /// of bleeding with 2 dismembers gives 5 × 2 × 3 = 30.
    /// </summary>
    float bloodPerSeconds;

    const int hitBloodValue = 10;
    const int gutsHitBloodValue = 100;
    const int hitPerSecondBloodValue = 3;

    /// <summary>
    /// True from the Start progression of a story run until its Complete or Fail, so that later
    /// story fights in the same run don't send Start again.
    /// </summary>
    bool isStoryMode;
    /// <summary>
    /// Session counters from menu selections. SessionEnding sends the nonzero ones and ResetSession
    /// zeroes them.
    /// </summary>
    int menuClickOnline;
    int menuClickVersus;
    int menuClickStory;
    int menuClickGutsWarmUp;
    int menuClickVip;
    int menuClickSoloShow;
    int menuClickGutsChallenges;
    int menuClickOptions;
    int menuClickSpinOff;
    int menuClickHowToPlay;
    int menuClickExit;
    int menuClickTutorial;
    int menuClickWishlist;

    int menuClickSinglePlayer;
    int menuClickLocalMultiplayer;
    int menuClickOneHit;
    int menuClickChaos;
    int menuClickHazardOnly;
    int menuClickSuperPhysics;
    int menuClickStoryModeHardcore;
    int menuClickFreeTraining;
    int menuClickAdvancedTutorial;

    int charClickJack;
    int charClickMaromba;
    int charClickSvet;
    int charClickMiranda;
    int charClickRisa;
    int charClickSamuel;
    int charClickShao;
    int charClickAna;
    int charClickDBJudge;

    int stageClickLastResort;
    int stageClickTroningStage;
    int stageClickGoryland;
    int stageClickVIPGig;
    int stageClickCrimsonStreet;
    int stageClickWinterLodge;

    int tutorialInit;
    int normalTutorialInit;
    int advancedTutorialInit;
    int tutorialEnding;
    int normalTutorialEnding;
    int advancedTutorialEnding;

    /// <summary>
    /// Limb names recorded per player in the order they arrive during the current fight.
    /// SetEndingFight sends one event per entry, tagged with its position, and then clears the
    /// lists.
    /// </summary>
    List<string> p1Dismembers;
    List<string> p2Dismembers;

    /// <summary>
    /// Per-player guts move counts. The Connect counts are bumped by Ufe_OnDismember, not by the
    /// guts move event.
    /// </summary>
    int p1GutsMove;
    int p1GutsMoveConnect;
    int p2GutsMove;
    int p2GutsMoveConnect;

    /// <summary>
    /// Hazard hit counts, one per hazard ID. They are session counters, so they go out with the
    /// menu clicks rather than with the fight summary.
    /// </summary>
    int hazardSaw1;
    int hazardRolodrill;
    int hazardSaw2;
    int hazardViking;
    int hazardRollercoaster;
    int hazardHat;
    int hazardLaser;
    int hazardSidefire;
    int hazardSidecar;
    int hazardSawcar ;
    int hazardShookBall;
    int hazardShark;

    /// <summary>
    /// U-point use counts per action. These are also session counters, summed over both players.
    /// </summary>
    int upointHealing;
    int upointthrowlimb;
    int upointgutsblock;
    int upointdodge;
    int upointthrowobject;
    int upointfillguts;

    /// <summary>
    /// Scene references found by SignEvents. Each stays null when no such object exists, and its
    /// subscriptions are then skipped.
    /// </summary>
    UFE ufe;
    MainMenuManager mainMenuManager;
    CharSelectManager charSelectManager;
    StageSelectManager stageSelectManager;
    TutorialManager tutorialManager;

    /// <summary>
    /// Seconds since the fight's first dismember, accumulated frame by frame in Update.
    /// </summary>
    float bleedingTime;
    bool endGame;

    bool isFirstFight = true;
    // Use this for initialization
    void Start()
    {
        // The dismember handler and SetEndingFight use these lists, so Start must run before those
        // events arrive.
        p1Dismembers = new List<string>();
        p2Dismembers = new List<string>();
    }

    /// <summary>
    /// Attaches handlers to whichever managers exist in the scene at call time. It can be called
    /// again after the scene changes, because it first detaches from the references it held before
    /// looking them up again.
    /// </summary>
    public void SignEvents()
    {
        // Detaching first keeps a repeat call from attaching the same handler twice, which would
        // double every count.
        UnsignEvents();

        ufe = FindObjectOfType<UFE>();
        mainMenuManager = FindObjectOfType<MainMenuManager>();
        charSelectManager = FindObjectOfType<CharSelectManager>();
        stageSelectManager = FindObjectOfType<StageSelectManager>();
        tutorialManager = FindObjectOfType<TutorialManager>();

        //Global
        if (ufe != null)
        {
            ufe.OnJump += Ufe_OnJump;
            ufe.OnGutsMove += Ufe_OnGutsMove;
            ufe.OnDismember += Ufe_OnDismember;
            ufe.OnHazardDismemberType += Ufe_OnHazardDismemberType;
            ufe.OnGameBegin += Ufe_OnGameBegin;
            ufe.OnGutsBlockConfirmed += Ufe_OnGutsBlockConfirmed;
            ufe.OnUPointUse += Ufe_OnUPointUse;
            ufe.OnGameEnds += Ufe_OnGameEnds;
            ufe.OnQuit += Ufe_OnQuit;
        }

        //Main Menu
        if (mainMenuManager != null)
        {
            mainMenuManager.OnSelectButton += MainMenuManager_OnSelectButton;
        }

        //Char Selection
        if (charSelectManager != null)
        {
            charSelectManager.OnSelectAllButtons += CharSelectManager_OnSelectAllButtons;
        }

        //Stage Selection
        if (stageSelectManager != null)
        {
            stageSelectManager.OnSelectAllButtons += StageSelectManager_OnSelectAllButtons;
        }
        //Tutorial
        if (tutorialManager != null)
        {
            tutorialManager.OnCompleteTutorial += TutorialManager_OnCompleteTutorial;
            tutorialManager.OnStartTutorial += TutorialManager_OnStartTutorial;
        }
    }

    void StageSelectManager_OnSelectButton(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
    {
        SessionEnding();
    }

    /// <summary>
    /// Removes the handlers from the references currently held. The fields stay set, and removing a
    /// handler that is not attached is a no-op, so repeat calls are harmless.
    /// </summary>
    public void UnsignEvents()
    {
        //Global
        if (ufe != null)
        {
            ufe.OnJump -= Ufe_OnJump;
            ufe.OnGutsMove -= Ufe_OnGutsMove;
            ufe.OnDismember -= Ufe_OnDismember;
            ufe.OnHazardDismemberType -= Ufe_OnHazardDismemberType;
            ufe.OnGameBegin -= Ufe_OnGameBegin;
            ufe.OnGutsBlockConfirmed -= Ufe_OnGutsBlockConfirmed;
            ufe.OnUPointUse -= Ufe_OnUPointUse;
            ufe.OnGameEnds -= Ufe_OnGameEnds;
            ufe.OnQuit -= Ufe_OnQuit;
        }

        //Main Menu
        if (mainMenuManager != null)
        {
            mainMenuManager.OnSelectButton -= MainMenuManager_OnSelectButton;
        }

        //Char Selection
        if (charSelectManager != null)
        {
            charSelectManager.OnSelectAllButtons -= CharSelectManager_OnSelectAllButtons;
        }

        //Stage Selection
        if (stageSelectManager != null)
        {
            stageSelectManager.OnSelectAllButtons -= StageSelectManager_OnSelectAllButtons;
        }

        //Tutorial
        if (tutorialManager != null)
        {
            tutorialManager.OnCompleteTutorial -= TutorialManager_OnCompleteTutorial;
            tutorialManager.OnStartTutorial -= TutorialManager_OnStartTutorial;
        }
    }

    /// <summary>
    /// Only the session counters are sent here; fight counters are sent only when a fight ends.
    /// </summary>
    private void OnDestroy()
    {
        SessionEnding();
    }

    /// <summary>
    /// Counts a completion, puts tutorial section 7 in the advanced counter and every other section
    /// in the normal counter, then flushes the session so the completion is sent right away.
    /// </summary>
    void TutorialManager_OnCompleteTutorial()
    {
        tutorialEnding += 1;
        if (Singleton<FlowControl>.instance.tutorialSection == 7)
        {
            advancedTutorialEnding += 1;
        }
        else
        {
            normalTutorialEnding += 1;
        }
        SessionEnding();
    }
    /// <summary>
    /// Counts a start with the same section split as completion, but does not flush. These counts
    /// go out with the next SessionEnding.
    /// </summary>
    void TutorialManager_OnStartTutorial()
    {
        tutorialInit += 1;
        if (Singleton<FlowControl>.instance.tutorialSection == 7)
        {
            advancedTutorialInit += 1;
        }
        else
        {
            normalTutorialInit += 1;
        }
    }

    /// <summary>
    /// Counts one click per selectable. Values without a case are ignored, and the navigation index
    /// is not used.
    /// </summary>
    void MainMenuManager_OnSelectButton(int navigationIndex, MainMenuSelectables menuType)
    {
        switch (menuType)
        {
            case MainMenuSelectables.Online:
                menuClickOnline += 1;
                break;
            case MainMenuSelectables.Versus:
                menuClickVersus += 1;
                break;
            case MainMenuSelectables.Story:
                menuClickStory += 1;
                break;
            case MainMenuSelectables.GutsWarmUp:
                menuClickGutsWarmUp += 1;
                break;
            case MainMenuSelectables.Vip:
                menuClickVip += 1;
                break;
            case MainMenuSelectables.SoloShow:
                menuClickSoloShow += 1;
                break;
            case MainMenuSelectables.GutsChallenges:
                menuClickGutsChallenges += 1;
                break;
            case MainMenuSelectables.Options:
                menuClickOptions += 1;
                break;
            case MainMenuSelectables.SpinOff:
                menuClickSpinOff += 1;
                break;
            case MainMenuSelectables.HowToPlay:
                menuClickHowToPlay += 1;
                break;
            case MainMenuSelectables.Exit:
                menuClickExit += 1;
                break;
            case MainMenuSelectables.Tutorial:
                menuClickTutorial += 1;
                break;
            case MainMenuSelectables.Wishlist:
                menuClickWishlist += 1;
                break;
            case MainMenuSelectables.SinglePlayer:
                menuClickSinglePlayer += 1;
                break;
            case MainMenuSelectables.LocalMultiplayer:
                menuClickLocalMultiplayer += 1;
                break;
            case MainMenuSelectables.OneHit:
                menuClickOneHit += 1;
                break;
            case MainMenuSelectables.Chaos:
                menuClickChaos += 1;
                break;
            case MainMenuSelectables.HazardOnly:
                menuClickHazardOnly += 1;
                break;
            case MainMenuSelectables.SuperPhysics:
                menuClickSuperPhysics += 1;
                break;
            case MainMenuSelectables.StoryModeHardcore:
                menuClickStoryModeHardcore += 1;
                break;
            case MainMenuSelectables.FreeTraining:
                menuClickFreeTraining += 1;
                break;
            case MainMenuSelectables.AdvancedTutorial:
                menuClickAdvancedTutorial += 1;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Counts selections by character only. Player and index are not used, so both players' picks
    /// add to the same counter.
    /// </summary>
    void CharSelectManager_OnSelectAllButtons(int player, int navigationIndex, Characters chars)
    {
        switch (chars)
        {
            case Characters.Jack:
                charClickJack += 1;
                break;
            case Characters.Maromba:
                charClickMaromba += 1;
                break;
            case Characters.Svet:
                charClickSvet += 1;
                break;
            case Characters.Miranda:
                charClickMiranda += 1;
                break;
            case Characters.Risa:
                charClickRisa += 1;
                break;
            case Characters.Samuel:
                charClickSamuel += 1;
                break;
            case Characters.Shao:
                charClickShao += 1;
                break;
            case Characters.Ana:
                charClickAna += 1;
                break;
            case Characters.DBJudge:
                charClickDBJudge += 1;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Counts the stage, then flushes the session, so every stage selection event also sends and
    /// zeroes all session counters. Stages.WinterHouse is counted in stageClickWinterLodge and sent
    /// as "ClickWinterLodge".
    /// </summary>
    void StageSelectManager_OnSelectAllButtons(StageNavigationType navigationType, int navigationIndex, int subNavigationIndex, Stages stage)
    {
        switch (stage)
        {
            case Stages.LastResort:
                stageClickLastResort += 1;
                break;
            case Stages.TroningStage:
                stageClickTroningStage += 1;
                break;
            case Stages.Goryland:
                stageClickGoryland += 1;
                break;
            case Stages.VIPGig:
                stageClickVIPGig += 1;
                break;
            case Stages.CrimsonStreet:
                stageClickCrimsonStreet += 1;
                break;
            case Stages.WinterHouse:
                stageClickWinterLodge += 1;
                break;
            default:
                break;
        }
        SessionEnding();
    }
    /// <summary>
    /// Quitting a story run before FlowControl marks its ending reports the progression as failed.
    /// Either way, the run is over and the session counters are flushed.
    /// </summary>
    void Ufe_OnQuit()
    {
        if (isStoryMode && !Singleton<FlowControl>.instance.endingStoryMode)
        {
            StoryModeController(GameAnalyticsSDK.GAProgressionStatus.Fail);
        }
        // Cleared in every case, so the next story fight starts a new run with its own Start
        // event.
        isStoryMode = false;
        SessionEnding();
    }
    /// <summary>
    /// The "1Fight:&lt;mode&gt;" event is sent once per lifetime of this component, for its first
    /// fight only. Each fight accrues its blood per second again.
    /// </summary>
    void Ufe_OnGameBegin(GutsCharacterInfo player1, GutsCharacterInfo player2, StageInfo stage)
    {
        endGame = false;
        if(isFirstFight)
        {
            isFirstFight = false;
            // For example, a local versus fight sends "1Fight:VS_local".
            string modeOfPlay = GetAnalyticsGameName(Singleton<FlowControl>.instance.gameMode);
            string eventName = "1Fight:" + modeOfPlay;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(eventName, 1);
        }
        // Any non-story fight clears the flag. A story run interrupted by another mode therefore
        // sends neither Fail nor Complete, and the next story fight sends a new Start.
        if (Singleton<FlowControl>.instance.gameMode == GameModeType.SinglePlayer_StoryMode)
        {
            if (!isStoryMode)
            {
                StoryModeController(GameAnalyticsSDK.GAProgressionStatus.Start);
                isStoryMode = true;
            }
        }
        else
        {
            isStoryMode = false;
        }
    }
    /// <summary>
    /// The Complete progression is sent only when FlowControl already flags the story ending at the
    /// moment the fight ends; it ends the run. After that, the fight summary is sent and the
    /// per-fight counters are reset.
    /// </summary>
    void Ufe_OnGameEnds(GutsCharacterInfo winner, GutsCharacterInfo loser)
    {
        if (isStoryMode && Singleton<FlowControl>.instance.endingStoryMode)
        {
            StoryModeController(GameAnalyticsSDK.GAProgressionStatus.Complete);
            isStoryMode = false;
        }
        // Winner and loser are reported by character ID, and the timer is truncated to whole units
        // by the int cast. Both arguments are dereferenced, so they must be non-null.
        SetEndingFight(Singleton<FlowControl>.instance.gameMode, winner.characterID, loser.characterID, (int)ufe.GetTimer());
        // Order matters: SendTrackingToAnalytics ends with ResetValues, which zeroes the
        // per-player guts counts that SetEndingFight sends. Swapping these two calls would send
        // those counts as zero.
        SendTrackingToAnalytics();
    }


    /// <summary>
    /// Sends one progression event tagged with player 1's selected character and the story section,
    /// both read from FlowControl at the moment of the call.
    /// </summary>
    void StoryModeController(GameAnalyticsSDK.GAProgressionStatus _status)
    {
        GameAnalyticsSDK.Events.GA_Progression.NewEvent(_status, Singleton<FlowControl>.instance.selectedCharP1.ToString(), Singleton<FlowControl>.instance.storyModeSection);
    }

    void Ufe_OnUPointUse(GutsCharacterInfo player, Upoints upointAction)
    {

        // Counts by action only; the player is ignored.
        switch (upointAction)
        {
            case Upoints.healing:
                upointHealing += 1;
                break;
            case Upoints.throwlimb:
                upointthrowlimb += 1;
                break;
            case Upoints.gutsblock:
                upointgutsblock += 1;
                break;
            case Upoints.dodge:
                upointdodge +=1;
                break;
            case Upoints.throwobject:
                upointthrowobject += 1;
                break;
            case Upoints.fillguts:
                upointfillguts += 1;
                break;
            default:
                break;          
        }
    }

    void Ufe_OnGutsBlockConfirmed(GutsCharacterInfo player)
    {
        
    }

    /// <summary>
    /// Counts by hazard ID only. Player, opponent, limb and dismember type are not recorded.
    /// HazardIDS.ShockBall counts into hazardShookBall.
    /// </summary>
    void Ufe_OnHazardDismemberType(GutsCharacterInfo player, GutsCharacterInfo oponnent, Members member, DismemberType dismemberType, HazardIDS hazardID)
    {
        switch (hazardID)
        {
            case HazardIDS.Saw1:
                hazardSaw1 += 1;
                break;
            case HazardIDS.Rolodrill:
                hazardRolodrill += 1;
                break;
            case HazardIDS.Saw2:
                hazardSaw2 += 1;
                break;
            case HazardIDS.Viking:
                hazardViking += 1;
                break;
            case HazardIDS.Rollercoaster:
                hazardRollercoaster += 1;
                break;
            case HazardIDS.Hat:
                hazardHat += 1;
                break;
            case HazardIDS.Laser:
                hazardLaser += 1;
                break;
            case HazardIDS.Sidefire:
                hazardSidefire += 1;
                break;
            case HazardIDS.SawCar:
                hazardSawcar += 1;
                break;
            case HazardIDS.SideCar:
                hazardSidecar += 1;
                break;
            case HazardIDS.ShockBall:
                hazardShookBall += 1;
                break;
            case HazardIDS.Shark:
                hazardShark += 1;
                break;
            default:
                break;
        }
    }
    void Ufe_OnJump(GutsCharacterInfo player)
    {
        // Jumps from both players are summed into one counter.
        SetValue(GutsAnalyticsEnum.jump, 1);
    }
    /// <summary>
    /// The owner is decided by comparing player numbers, so it holds when both players use the same
    /// character.
    /// </summary>
    void Ufe_OnGutsMove(MoveInfo move, GutsCharacterInfo player)
    {
        // The total covers both players; the per-player split below feeds SetEndingFight.
        SetValue(GutsAnalyticsEnum.gutsMoveTotal, 1);
         if (player.playerNum == ufe.GetPlayer1().playerNum)
        {
            p1GutsMove += 1;
        }
        else if (player.playerNum == ufe.GetPlayer2().playerNum)
        {
            p2GutsMove += 1;
        }
    }
    /// <summary>
    /// Besides the limb totals, each dismember is appended to its player's list, and the connect
    /// counters are kept, by the same player number match as Ufe_OnGutsMove.
    /// </summary>
    void Ufe_OnDismember(GutsCharacterInfo player, Members member, bool debug)
    {
        SetValue(GutsAnalyticsEnum.dismembersTotal, 1);
        // Members other than the four limbs still count toward dismembersTotal, which also scales
        // bleeding in Update.
        switch (member)
        {
            case Members.ArmLeft:
                SetValue(GutsAnalyticsEnum.dismemberLeftArm, 1);
                break;
            case Members.ArmRight:
                SetValue(GutsAnalyticsEnum.dismemberRightArm, 1);
                break;
            case Members.LegLeft:
                SetValue(GutsAnalyticsEnum.dismemberLeftLeg, 1);
                break;
            case Members.LegRight:
                SetValue(GutsAnalyticsEnum.dismemberRightLeg, 1);
                break;
            default:
                break;
        }
        if (player.playerNum == ufe.GetPlayer1().playerNum)
        {
            p1Dismembers.Add(member.ToString());
            p1GutsMoveConnect += 1;
        }
        else if (player.playerNum == ufe.GetPlayer2().playerNum)
        {
            p2Dismembers.Add(member.ToString());
            p2GutsMoveConnect += 1;
        }
    }

    /// <summary>
    /// Session counters are flushed before the fight counters. endGame is set to true, which stops
    /// Update from accruing any more blood per second until the next fight begins.
    /// </summary>
    void SendTrackingToAnalytics()
    {

        SessionEnding();
        endGame = true;
        SendSimpleInfo(dismembersTotal, "dismembersTotal");
        SendSimpleInfo(dismemberLeftArm, "dismemberLArm");
        SendSimpleInfo(dismemberLeftLeg, "dismemberLLeg");
        SendSimpleInfo(dismemberRightArm, "dismemberRArm");
        SendSimpleInfo(dismemberRightLeg, "dismemberRLeg");
        SendSimpleInfo(normalHitsConected, "normalHitConect");
        SendSimpleInfo(gutsMoveConected, "gutsMoveConect");
        SendSimpleInfo(gutsMoveTotal, "gutsMoveTotal");
        SendSimpleInfo(jump, "jump");

        // Bleeding is added only here, truncated to an int. For example, 2 normal hits (20) plus
        // 30.0 bleeding sends bloodSpilled = 50.
        bloodLost += (int)bloodPerSeconds;
        SendSimpleInfo(bloodLost, "bloodSpilled");
        // Zeroing after sending makes each event carry one fight's totals.
        ResetValues();

    }


    /// <summary>
    /// Sends _id as a design event with _value as its value. Zero and negative values are skipped,
    /// so idle counters produce no events.
    /// </summary>
    void SendSimpleInfo(int _value, string _id)
    {
        if (_value > 0)
        {
            StringBuilder _format = new StringBuilder();
            _format.Append(_id);

            var _optimizedName = _format.ToString();
            if (_optimizedName.Length > 16)
            {
                _optimizedName.Remove(16);
            }
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_optimizedName, _value);
        }

    }

    /// <summary>
    /// Adds to a fight counter; the class fields are private, so this is the only way to move
    /// normalHitsConected and gutsMoveConected. GutsAnalyticsEnum.bloodLost has no case and is
    /// ignored, so blood cannot be set directly.
    /// </summary>
    public void SetValue(GutsAnalyticsEnum _type, int _value)
    {
        switch (_type)
        {
            case GutsAnalyticsEnum.dismembersTotal:
                dismembersTotal += _value;
                break;
            case GutsAnalyticsEnum.dismemberLeftArm:
                dismemberLeftArm += _value;
                break;
            case GutsAnalyticsEnum.dismemberRightArm:
                dismemberRightArm += _value;
                break;
            case GutsAnalyticsEnum.dismemberLeftLeg:
                dismemberLeftLeg += _value;
                break;
            case GutsAnalyticsEnum.dismemberRightLeg:
                dismemberRightLeg += _value;
                break;
            case GutsAnalyticsEnum.normalHitsConected:
                normalHitsConected += _value;
                // The blood added is fixed per call, not scaled. For example,
                // SetValue(normalHitsConected, 3) adds 3 hits but only 10 blood.
                bloodLost += hitBloodValue;
                break;
            case GutsAnalyticsEnum.gutsMoveTotal:
                gutsMoveTotal += _value;
                break;
            case GutsAnalyticsEnum.gutsMoveConected:
                bloodLost += gutsHitBloodValue;
                gutsMoveConected += _value;
                break;
            case GutsAnalyticsEnum.jump:
                jump += _value;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Sends every nonzero session counter under its own event name and then zeroes them all. Two
    /// calls in a row therefore send nothing the second time.
    /// </summary>
    void SessionEnding()
    {
        print("SessionEnding");

        SendSimpleInfo(menuClickOnline, "ClickOnline");
        SendSimpleInfo(menuClickVersus, "ClickVersus");
        SendSimpleInfo(menuClickStory, "ClickStory");
        SendSimpleInfo(menuClickGutsWarmUp, "ClickGutsWarmUp");
        SendSimpleInfo(menuClickVip, "ClickVip");
        SendSimpleInfo(menuClickSoloShow, "ClickSoloShow");
        SendSimpleInfo(menuClickGutsChallenges, "ClickGutsChallenges");
        SendSimpleInfo(menuClickOptions, "ClickOptions");
        SendSimpleInfo(menuClickSpinOff, "ClickSpinOff");
        SendSimpleInfo(menuClickHowToPlay, "ClickHowToPlay");
        SendSimpleInfo(menuClickExit, "ClickExit");
        SendSimpleInfo(menuClickTutorial, "ClickTutorial");
        SendSimpleInfo(menuClickWishlist, "ClickWishlist");

        SendSimpleInfo(menuClickSinglePlayer, "ClickClickSinglePlayer");
        SendSimpleInfo(menuClickLocalMultiplayer, "ClickLocalMultiplayer");
        SendSimpleInfo(menuClickOneHit, "ClickOneHit");
        SendSimpleInfo(menuClickChaos, "ClickChaos");
        SendSimpleInfo(menuClickHazardOnly, "ClickHazardOnly");
        SendSimpleInfo(menuClickSuperPhysics, "ClickSuperPhysics");
        SendSimpleInfo(menuClickStoryModeHardcore, "ClickStoryModeHardcore");
        SendSimpleInfo(menuClickFreeTraining, "ClickFreeTraining");
        SendSimpleInfo(menuClickAdvancedTutorial, "ClickAdvancedTutorial");

        SendSimpleInfo(charClickJack, "ClickJack");
        SendSimpleInfo(charClickMaromba, "ClickMaromba");
        SendSimpleInfo(charClickSvet, "ClickSvet");
        SendSimpleInfo(charClickMiranda, "ClickMiranda");
        SendSimpleInfo(charClickRisa, "ClickRisa");
        SendSimpleInfo(charClickSamuel, "ClickSamuel");
        SendSimpleInfo(charClickShao, "ClickShao");
        SendSimpleInfo(charClickAna, "ClickAna");
        SendSimpleInfo(charClickDBJudge, "ClickDBJudge");

        SendSimpleInfo(stageClickLastResort, "ClickLastResort");
        SendSimpleInfo(stageClickTroningStage, "ClickTroning");
        SendSimpleInfo(stageClickGoryland, "ClickGoryland");
        SendSimpleInfo(stageClickVIPGig, "ClickVIPGig");
        SendSimpleInfo(stageClickCrimsonStreet, "ClickCrimson");
        SendSimpleInfo(stageClickWinterLodge, "ClickWinterLodge");

        SendSimpleInfo(tutorialInit, "tutorialInit");
        SendSimpleInfo(advancedTutorialInit, "advancedTutorialInit");
        SendSimpleInfo(normalTutorialInit, "normalTutorialInit");

        SendSimpleInfo(tutorialEnding, "tutorialEnd");
        SendSimpleInfo(normalTutorialEnding, "normalTutorialEnding");
        SendSimpleInfo(advancedTutorialEnding, "advancedTutorialEnding");


        SendSimpleInfo(hazardSaw1, "hazardSaw1HIT");
        SendSimpleInfo(hazardRolodrill, "hazardRolodrillHIT");
        SendSimpleInfo(hazardSaw2, "hazardSaw2HIT");
        SendSimpleInfo(hazardViking, "hazardVikingHIT");
        SendSimpleInfo(hazardRollercoaster, "hazardRollercoasterHIT");
        SendSimpleInfo(hazardHat, "hazardHatHIT");
        SendSimpleInfo(hazardLaser, "hazardLaserHIT");
        SendSimpleInfo(hazardSidefire, "hazardSidefireHIT");
        SendSimpleInfo(hazardSidecar, "hazardSidecarHIT");
        SendSimpleInfo(hazardSawcar, "hazardSawcarHIT");
        SendSimpleInfo(hazardShookBall, "hazardShookBallHIT");
        SendSimpleInfo(hazardShark, "hazardSharkHIT");

        SendSimpleInfo(upointHealing, "Use Heal");
        SendSimpleInfo(upointthrowlimb, "Use Throw Limb");
        SendSimpleInfo(upointgutsblock, "Use Guts Block");
        SendSimpleInfo(upointdodge, "Use Dodge");
        SendSimpleInfo(upointthrowobject, "Use Throw Obj");
        SendSimpleInfo(upointfillguts, "Use FillGuts");

        ResetSession();
    }

    /// <summary>
    /// Only the counters sent by SessionEnding are zeroed.
    /// </summary>
    void ResetSession()
    {
        menuClickOnline = 0;
        menuClickVersus = 0;
        menuClickStory = 0;
        menuClickGutsWarmUp = 0;
        menuClickVip = 0;
        menuClickSoloShow = 0;
        menuClickGutsChallenges = 0;
        menuClickOptions = 0;
        menuClickSpinOff = 0;
        menuClickHowToPlay = 0;
        menuClickExit = 0;
        menuClickTutorial = 0;
        menuClickWishlist = 0;

        menuClickSinglePlayer = 0;
        menuClickLocalMultiplayer = 0;
        menuClickOneHit = 0;
        menuClickChaos = 0;
        menuClickHazardOnly = 0;
        menuClickSuperPhysics = 0;
        menuClickStoryModeHardcore = 0;
        menuClickFreeTraining = 0;
        menuClickAdvancedTutorial = 0;

        charClickJack = 0;
        charClickMaromba = 0;
        charClickSvet = 0;
        charClickMiranda = 0;
        charClickRisa = 0;
        charClickSamuel = 0;
        charClickShao = 0;
        charClickAna = 0;
        charClickDBJudge = 0;

        stageClickLastResort = 0;
        stageClickTroningStage = 0;
        stageClickGoryland = 0;
        stageClickVIPGig = 0;
        stageClickCrimsonStreet = 0;
        stageClickWinterLodge = 0;

        tutorialInit = 0;
        normalTutorialInit = 0;
        advancedTutorialInit = 0;
        tutorialEnding = 0;
        normalTutorialEnding = 0;
        advancedTutorialEnding = 0;

        hazardSaw1 = 0;
        hazardRolodrill = 0;
        hazardSaw2 = 0;
        hazardViking = 0;
        hazardRollercoaster = 0;
        hazardHat = 0;
        hazardLaser = 0;
        hazardSidefire = 0;
        hazardSidecar = 0;
        hazardSawcar = 0;
        hazardShookBall = 0;
        hazardShark = 0;

        upointHealing = 0;
        upointthrowlimb = 0;
        upointgutsblock = 0;
        upointdodge = 0;
        upointthrowobject = 0;
        upointfillguts = 0;
    }

    /// <summary>
    /// Sends the fight summary as colon-joined event names: the mode, the winner and loser by
    /// character, the timer, each recorded limb loss with its position, and guts moves per player.
    /// For example, Characters.Jack as winner produces "Jack:Winner".
    /// </summary>
    void SetEndingFight(GameModeType _gameMode, Characters _winner, Characters _loser, int _gameTime)
    {
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString("Game Mode", GetAnalyticsGameName(_gameMode)), 1);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(_winner.ToString(), "Winner"), 1);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(_loser.ToString(), "Loser"), 1);
        SendSimpleInfo(_gameTime, "Game Timer");

        for (int i = 0; i < p1Dismembers.Count; i++)
        {
            // The second entry for player 1 reads "<character>:dismember#1:<limb>". The character
            // is read from ufe at send time, not when the dismember happened.
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer1().characterID.ToString(), "dismember#" + i, p1Dismembers[i]), 1);
        }

        for (int i = 0; i < p2Dismembers.Count; i++)
        {
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer2().characterID.ToString(), "dismember#" + i, p2Dismembers[i]), 1);
        }

        // Unlike SendSimpleInfo, these four events are sent even when their counts are zero.
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer1().characterID.ToString(), "GUTS MOVE"), p1GutsMove);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer1().characterID.ToString(), "GUTS MOVE CONNECTED"), p1GutsMoveConnect);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer2().characterID.ToString(), "GUTS MOVE"), p2GutsMove);
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(OptimizedString(ufe.GetPlayer2().characterID.ToString(), "GUTS MOVE CONNECTED"), p2GutsMoveConnect);

        // Clearing here starts the next fight with empty lists, because ResetValues does not touch
        // them.
        p1Dismembers.Clear();
        p2Dismembers.Clear();
    }


    /// <summary>
    /// Joins the two parts with a colon, so ("Game Mode", "Story") gives "Game Mode:Story".
    /// </summary>
    string OptimizedString(string _type, string _value1)
    {
        StringBuilder _format = new StringBuilder();
        _format.Append(_type);       
        _format.Append(":");
        _format.Append(_value1);
        return _format.ToString();
    }

    /// <summary>
    /// Same as the two-part form with a second colon, e.g. ("Jack", "dismember#0", "ArmLeft") gives
    /// "Jack:dismember#0:ArmLeft".
    /// </summary>
    string OptimizedString(string _type, string _value1, string _value2)
    {
        StringBuilder _format = new StringBuilder();
        _format.Append(_type);
        _format.Append(":");
        _format.Append(_value1);
        _format.Append(":");
        _format.Append(_value2);
        return _format.ToString();
    }

    /// <summary>
    /// Reads a fight counter. bloodLost here never includes bleeding, because bleeding is added
    /// just before sending and zeroed right after.
    /// </summary>
    public int GetValue(GutsAnalyticsEnum _type)
    {
        switch (_type)
        {

            case GutsAnalyticsEnum.dismembersTotal:
                return dismembersTotal;
            case GutsAnalyticsEnum.dismemberLeftArm:
                return dismemberLeftArm;
            case GutsAnalyticsEnum.dismemberRightArm:
                return dismemberRightArm;
            case GutsAnalyticsEnum.dismemberLeftLeg:
                return dismemberLeftLeg;
            case GutsAnalyticsEnum.dismemberRightLeg:
                return dismemberRightLeg;
            case GutsAnalyticsEnum.normalHitsConected:
                return normalHitsConected;
            case GutsAnalyticsEnum.gutsMoveTotal:
                return gutsMoveTotal;
            case GutsAnalyticsEnum.gutsMoveConected:
                return gutsMoveConected;
            case GutsAnalyticsEnum.jump:
                return jump;
            case GutsAnalyticsEnum.bloodLost:
                return bloodLost;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Seconds accrue only after the first dismember and until the fight is sent. The result is
    /// recomputed each frame rather than added to, so only the latest value counts.
    /// </summary>
    void Update()
    {
        if(dismembersTotal > 0 && !endGame) {
            bleedingTime += Time.deltaTime;
            // Flooring makes the amount step once per whole second. Because the current dismember
            // count multiplies all elapsed seconds, a later dismember raises the whole total: at 4
            // s, going from 1 to 2 dismembers changes 12 to 24.
            float seconds = Mathf.Floor(bleedingTime);
            bloodPerSeconds = (seconds * dismembersTotal * hitPerSecondBloodValue);
        }
    }


    /// <summary>
    /// Clears the fight counters, the blood and its time, so the next fight counts from zero.
    /// </summary>
    void ResetValues()
    {
        bloodLost = 0;
        bloodPerSeconds = 0;
        bleedingTime = 0;
        dismembersTotal = 0;
        dismemberLeftArm = 0;
        dismemberLeftLeg = 0;
        dismemberRightArm = 0;
        dismemberRightLeg = 0;
        normalHitsConected = 0;
        gutsMoveConected = 0;
        gutsMoveTotal = 0;
        jump = 0;
        p2GutsMoveConnect =0;
        p2GutsMove = 0;
        p1GutsMoveConnect = 0;
        p1GutsMove = 0;
    }

    /// <summary>
    /// Maps a game mode to the label used in event names. Modes without a case get no label.
    /// </summary>
    string GetAnalyticsGameName(GameModeType _type)
    {
        string gameName = string.Empty;
        switch (_type)
        {
            case GameModeType.SinglePlayer_Pratice:
                gameName = "pratice";
                break;
            case GameModeType.SinglePlayer_Tutorial:
                gameName = "tutorial";
                break;
            case GameModeType.SinglePlayer_IA:
                gameName = "VS_IA";
                break;
            case GameModeType.SinglePlayer_StoryMode:
                gameName = "Story";
                break;
            case GameModeType.Multiplayer_LocalVersus:
                gameName = "VS_local";
                break;
            case GameModeType.Multiplayer_OnlineNormal:
                gameName = "VS_online";
                break;
            case GameModeType.Multiplayer_OnlineRanked:
                gameName = "VS_rank";
                break;
            default:
                break;
        }
        return gameName;
    }

}

/*
 * Activates one group of stage hazards when a game begins, tracks which hazard is nearest a
 * player, drives on-screen hazard indicators, and loads and unloads per-hazard sound banks. Awake
 * subscribes to UFE's game-begin, opponent-added and round-end events. Initialize then picks a
 * group from the FlowControl special mode or hazard level, collects its HazardScript children into
 * stageHazards and initializes each one. stageHazards is the shared state read by the distance
 * query and by indicator creation, and the indicator list is hidden on pause and restored on
 * resume from a saved visibility flag. Bank flags set by LoadHazardsSB are cleared by UnloadBank
 * at round end or on destruction, and WriteClassSerializedData records the manager's fields into a
 * GameStateCollector.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.GameState;
using Assets.Scripts.GameState.Serializers;

public class HazardsManager : MonoBehaviour, IPrivateSerliazedClass<SerializedDataHazardsManager> {
    /// <summary>
    /// Found once in Awake. Every event subscription and the random draw in GetHazards go through
    /// this reference, so a UFE object must exist in the scene before Awake runs.
    /// </summary>
    private UFE ufe;

    #region Public vars

    /// <summary>
    /// hazardIndicatorsActive is read in Awake to create the indicator list and in GetHazards to
    /// create indicators. With it off the list stays null, and the settings, pause and resume
    /// methods skip their indicator loops.
    /// </summary>
    [Header("Options")]

    public bool hazardIndicatorsActive;


    /// <summary>
    /// Each group is a parent object whose HazardScript children make up one hazard set; each
    /// Initialize call activates at most one group.
    /// </summary>
    [Header("References")]

    public GameObject easyHazards; // Sierra Nevada
    public GameObject mediumHazards; // South Africa
    public GameObject hardHazards; // Maze
    public GameObject hazardOnlyModeHazards;
    public GameObject superPhysicsHazards;
    #endregion

    #region Private vars

    /// <summary>
    /// Filled by GetHazards from the activated group. It stays null until a group is activated, and
    /// the null checks in Initialize and GetNeariestHazardPlayer cover that case.
    /// </summary>
    private HazardScript[] stageHazards;

    /// <summary>
    /// Set in Initialize from UFE's control scripts; player2 is replaced whenever OpponentAdded
    /// fires.
    /// </summary>
    private Transform player1;
    private Transform player2;
    private Vector3 currentNearestHazardPos;
    /// <summary>
    /// Nearest qualifying hazard from the latest GetNeariestHazardPlayer call, read by
    /// GetCurrentNearestHazardGeographicCategory. It keeps its earlier value when no hazard
    /// qualifies.
    /// </summary>
    private HazardScript currentNearestHazard;

    [SerializeField]
    private GameObject hazardIndicatorPrefab;
    [SerializeField]
    private Transform hazardIndicatorUIParent;
    /// <summary>
    /// Exists only when hazardIndicatorsActive was true in Awake. It holds one instance per hazard
    /// that does not set deactivateIndicator, so its indices need not match those of stageHazards.
    /// </summary>
    private List<GameObject> hazardIndicatorList;

    [Header("Hazard Indicators Config")]

    [Range(0f, 0.4f), SerializeField]
    private float camLimitX_Offset;       // Cuanto % resta, de la mitad de la pantalla X, limita al indicador.
    [Range(0f, 0.4f), SerializeField]
    private float camLimitY_Offset;       // Cuanto % resta, de la mitad de la pantalla Y, limita al indicador.

    [Range(0f, 50f), SerializeField]
    private float indicatorMinDistance = 3f;    //distancia mínima para que el indicador deje de aparecer y quede aparecer la flecha indicadora,(en unidades de mundo)
    [Range(0f, 50f), SerializeField]
    private float indicatorMaxDistance = 12f;   //distancia maxima para que el indicador se active o deje de estarlo,(en unidades de mundo)

    [Range(0f, 5f), SerializeField]
    private float arrowMinDistance = 2f;  //distancia mínima para que el indicador siga el punto del hazard o quede fijo en los límites y cambie de sprite debe ser como mínimo 1

    /// <summary>
    /// Passed unchanged, with the other limits, to each indicator's Initialize; this class makes no
    /// other use of it.
    /// </summary>
    [Range(0f, 1000f), SerializeField]
    private float maxRadiusFromCenter;

    #endregion

    #region Pause action values
    /// <summary>
    /// Set by any LoadHazardsSB call and cleared by UnloadBank; it gates the whole unload pass.
    /// </summary>
    private bool _banksRequested;
    /// <summary>
    /// Indicator visibility to reapply in ONResume. It is seeded from FlowControl's setting,
    /// captured from the first indicator in ONPause and flipped by ToggleHazardIndicator.
    /// </summary>
    private bool _actualPauseState;
    #endregion 

    /// <summary>
    /// One flag per hazard sound bank. Each is true once LoadHazardsSB has loaded that bank, so a
    /// repeat request does not load it again, and UnloadBank reads them to decide which banks to
    /// unload.
    /// </summary>
    private bool sawSB = false;
    private bool didloSB = false;
    private bool saw2SB = false;
    private bool vikingSB = false;
    private bool rollerCoasterSB = false;
    private bool hatSB = false;
    private bool laserSB = false;
    private bool sidefireSB = false;
    private bool sawCarSB = false;
    private bool sideCarSB = false;
    private bool shockBallSB = false;
    private bool sharkSB = false;

    /// <summary>
    /// Copies each value field into data through collector.HashAndCollect under its own field name,
    /// then serializes object references and the two collections through ClassSerializer. Only name
    /// is copied without going through the collector.
    /// </summary>
    public void WriteClassSerializedData(ref SerializedDataHazardsManager data, GameStateCollector collector) {
        data.hazardIndicatorsActive = collector.HashAndCollect("hazardIndicatorsActive", hazardIndicatorsActive);
        data.currentNearestHazardPos = collector.HashAndCollect("currentNearestHazardPos", currentNearestHazardPos);
        data.camLimitX_Offset = collector.HashAndCollect("camLimitX_Offset", camLimitX_Offset);
        data.camLimitY_Offset = collector.HashAndCollect("camLimitY_Offset", camLimitY_Offset);
        data.indicatorMinDistance = collector.HashAndCollect("indicatorMinDistance", indicatorMinDistance);
        data.indicatorMaxDistance = collector.HashAndCollect("indicatorMaxDistance", indicatorMaxDistance);
        data.arrowMinDistance = collector.HashAndCollect("arrowMinDistance", arrowMinDistance);
        data.maxRadiusFromCenter = collector.HashAndCollect("maxRadiusFromCenter", maxRadiusFromCenter);
        data._actualPauseState = collector.HashAndCollect("_actualPauseState", _actualPauseState);
        data.sawSB = collector.HashAndCollect("sawSB", sawSB);
        data.didloSB = collector.HashAndCollect("didloSB", didloSB);
        data.saw2SB = collector.HashAndCollect("saw2SB", saw2SB);
        data.vikingSB = collector.HashAndCollect("vikingSB", vikingSB);
        data.rollerCoasterSB = collector.HashAndCollect("rollerCoasterSB", rollerCoasterSB);
        data.hatSB = collector.HashAndCollect("hatSB", hatSB);
        data.laserSB = collector.HashAndCollect("laserSB", laserSB);
        data.sidefireSB = collector.HashAndCollect("sidefireSB", sidefireSB);
        data.sawCarSB = collector.HashAndCollect("sawCarSB", sawCarSB);
        data.sideCarSB = collector.HashAndCollect("sideCarSB", sideCarSB);
        data.shockBallSB = collector.HashAndCollect("shockBallSB", shockBallSB);
        data.sharkSB = collector.HashAndCollect("sharkSB", sharkSB);
        data.useGUILayout = collector.HashAndCollect("useGUILayout", useGUILayout);
        data.enabled = collector.HashAndCollect<bool>("enabled", enabled);
        data.isActiveAndEnabled = collector.HashAndCollect<bool>("isActiveAndEnabled", isActiveAndEnabled);
        data.name = name;
        // Serialize everything
        data.easyHazards = ClassSerializer.Serialize("easyHazards", easyHazards, collector);
        data.mediumHazards = ClassSerializer.Serialize("mediumHazards", mediumHazards, collector);
        data.hardHazards = ClassSerializer.Serialize("hardHazards", hardHazards, collector);
        data.player1 = ClassSerializer.Serialize("player1", player1, collector);
        data.player2 = ClassSerializer.Serialize("player2", player2, collector);
        data.currentNearestHazard = ClassSerializer.Serialize("currentNearestHazard", currentNearestHazard, collector);
        data.hazardIndicatorPrefab = ClassSerializer.Serialize("hazardIndicatorPrefab", hazardIndicatorPrefab, collector);
        data.hazardIndicatorUIParent = ClassSerializer.Serialize("hazardIndicatorUIParent", hazardIndicatorUIParent, collector);
        data.transform = ClassSerializer.Serialize("transform", transform, collector);
        data.gameObject = ClassSerializer.Serialize("gameObject", gameObject, collector);
        // Arrays and lists are written into data's fields by ref rather than returned.
        ClassSerializer.SerializeArray("stageHazards", ref data.stageHazards, stageHazards, collector);
        ClassSerializer.SerializeArray("hazardIndicatorList", ref data.hazardIndicatorList, hazardIndicatorList, collector);
    }

    #region Game Mechanics

    /// <summary>
    /// Runs before any game begins, so the event handlers are in place when UFE raises OnGameBegin.
    /// The indicator list is created here, before Initialize can reach CreateHazardIndicators,
    /// which adds to it.
    /// </summary>
    void Awake() {
        ufe = FindObjectOfType<UFE>();
        if (hazardIndicatorsActive) {
            hazardIndicatorList = new List<GameObject>();
        }

        // Initialize the manager
        ufe.OnGameBegin += Initialize;
        ufe.OnOpponentAdded += OpponentAdded;

        // Banks are released at each round end through UnloadBanks.
        ufe.OnRoundEnds += UnloadBanks;
    }

    // Once it gets the reference to the controlsScript, initialize all the remaining variables
    public void Initialize(GutsCharacterInfo _player1, GutsCharacterInfo _player2, StageInfo _stage) {
        // Both player transforms are taken from UFE at game start; a later OpponentAdded replaces
        // player2.
        player1 = ufe.GetPlayer1ControlsScript().gameObject.transform;
        player2 = ufe.GetPlayer2ControlsScript().gameObject.transform;

        // Activate the desired hazards and get all of them as a child of this transform
        if (Singleton<FlowControl>.instance.specialMode == SpecialModes.HazardOnly) {
            InitializeHazardOnlyMode();
        } else if (Singleton<FlowControl>.instance.specialMode == SpecialModes.SuperPhysics) {
            InitializeSuperPhysics();
        } else {
            switch (Singleton<FlowControl>.instance.hazardLevel) {
                // HazardLevel.None activates nothing, so stageHazards keeps whatever it held
                // before, which is null on the first game.
                case HazardLevel.None:
                    break;
                case HazardLevel.Easy:
                    InitializeEasy();
                    break;
                case HazardLevel.Medium:
                    InitializeMedium();
                    break;
                case HazardLevel.Hard:
                    InitializeHard();
                    break;
                default:
                    break;
            }
        }

        // Initialize all hazards
        if (stageHazards != null) {
            for (int i = 0; i < stageHazards.Length; i++) {
                stageHazards[i].Initialize();
            }
        }

    }

    /// <summary>
    /// Scans stageHazards for hazards the AI is meant to detect and measures each one's distance
    /// from the requested player. A TimedActivation hazard qualifies only once hasPrepared is set,
    /// and any player number other than 1 means player 2.
    /// </summary>
    public float GetNeariestHazardPlayer(int _playerNum) {
        Transform playerTransform;

        if (_playerNum == 1) {
            playerTransform = player1;
        } else {
            playerTransform = player2;
        }

        // Check every single detected hazard, and return the closest on
        if (stageHazards != null && stageHazards.Length > 0) {

            float min = float.MaxValue;
            bool hazardCheck = false;

            for (int i = 0; i < stageHazards.Length; i++) {
                // Check if the hazard is detected, and if is TimedActivation, it has to be pre-activated
                if (stageHazards[i].hazardInfo.detectedByAI &&
                    ((stageHazards[i].hazardInfo.hazardType == HazardType.TimedActivation && stageHazards[i].hasPrepared) ||
                     (stageHazards[i].hazardInfo.hazardType != HazardType.TimedActivation))) {
                    hazardCheck = true;

                    // An indicatorFollowFixedTransform, when set, stands in for the hazard's own
                    // position.
                    if (stageHazards[i].hazardInfo.indicatorFollowFixedTransform != null)
                        currentNearestHazardPos = stageHazards[i].hazardInfo.indicatorFollowFixedTransform.position;
                    else
                        currentNearestHazardPos = stageHazards[i].transform.position;

                    float dist = Vector3.Distance(currentNearestHazardPos, playerTransform.position);

                    // The strict comparison keeps the first hazard found when two are equally
                    // distant.
                    if (min > dist) {
                        currentNearestHazard = stageHazards[i];
                        min = dist;
                    }
                }
            }

            if (hazardCheck) {
                // The smallest distance is divided by the round's maxDistance and clamped to 0..1.
                // For example, with a maxDistance of 10, a hazard 3 units away gives 0.3 and one
                // 15 units away gives 1.
                return Mathf.Clamp01(min / UFE.config.roundOptions.maxDistance);
            } else {
                // 1.1 lies outside the 0..1 range of a real result, so callers can tell that no
                // hazard qualified or that none exist.
                return 1.1f;
            }    // None hazard detected
        }

        return 1.1f;    // No hazards!
    }


    /// <summary>
    /// Returns the nearest hazard's geographicCategory enum as a number, or 0 when no nearest
    /// hazard has been found yet. The int cast is widened to the float return type.
    /// </summary>
    public float GetCurrentNearestHazardGeographicCategory() {
        if (currentNearestHazard != null) {
            return (int) currentNearestHazard.hazardInfo.geographicCategory;
        } else {
            return 0f;
        }
            

    }


    /// <summary>
    /// Keeps distance queries measuring against the opponent that was added last.
    /// </summary>
    private void OpponentAdded(ControlsScript _controlsScript) {
        player2 = _controlsScript.transform;
    }


    /// <summary>
    /// The three level initializers share one order: activate the group, collect its hazards, then
    /// apply the indicator setting. Activation must come first because GetComponentsInChildren
    /// without includeInactive skips inactive objects.
    /// </summary>
    private void InitializeEasy() {
        easyHazards.SetActive(true);

        GetHazards(easyHazards.transform);

        SettingsHazardIndicator();
    }

    private void InitializeMedium() {
        mediumHazards.SetActive(true);

        GetHazards(mediumHazards.transform);

        SettingsHazardIndicator();
    }

    private void InitializeHard() {
        hardHazards.SetActive(true);

        GetHazards(hardHazards.transform);

        SettingsHazardIndicator();
    }


    private void InitializeHazardOnlyMode() {

        // Unlike the level groups, the special-mode groups are optional; with none assigned,
        // nothing is activated or collected.
        if (hazardOnlyModeHazards) {
            hazardOnlyModeHazards.SetActive(true);

            GetHazards(hazardOnlyModeHazards.transform);

            SettingsHazardIndicator();
        }

    }

    private void InitializeSuperPhysics() {

        if (superPhysicsHazards) {
            superPhysicsHazards.SetActive(true);

            GetHazards(superPhysicsHazards.transform);

            SettingsHazardIndicator();
        }

    }

    /// <summary>
    /// Replaces stageHazards with the group's HazardScript components, then builds indicators when
    /// they are enabled.
    /// </summary>
    private void GetHazards(Transform _hazards) {
        stageHazards = _hazards.GetComponentsInChildren<HazardScript>();

        // Besides logging, this line calls ufe.Random.Next(), so it draws a value from that
        // generator each time hazards are collected.
        FrameLog.LogFormat(LogType.Log, "GetHazards {0} {1}", _hazards, ufe.Random.Next());
        foreach (var hazard in stageHazards) {
            FrameLog.Log(hazard.ToString());
        }

        if (hazardIndicatorsActive) {
            CreateHazardIndicators();
        }
    }

    private void CreateHazardIndicators() {

        // cam.rect is the camera's normalized viewport rectangle, so xMax and yMax are fractions
        // of the screen, 1 for a full-screen camera. They are read once and shared by every
        // indicator.
        Camera cam = Camera.main;

        float camxMax = cam.rect.xMax;
        float camyMax = cam.rect.yMax;

        for (int i = 0; i < stageHazards.Length; i++) {

            // Hazards flagged deactivateIndicator get no indicator.
            if (!stageHazards[i].hazardInfo.deactivateIndicator) {

                GameObject myIndicator = GameObject.Instantiate(hazardIndicatorPrefab, hazardIndicatorUIParent);
                // Forces unit scale relative to the UI parent after instantiation.
                myIndicator.transform.localScale = Vector3.one;

                myIndicator.GetComponent<UI_HazardIndicatorController>().Initialize(ufe, stageHazards[i],
                                                                                    camxMax, camLimitX_Offset,
                                                                                    camyMax, camLimitY_Offset,
                                                                                    indicatorMinDistance, indicatorMaxDistance, arrowMinDistance,
                                                                                    maxRadiusFromCenter);

                hazardIndicatorList.Add(myIndicator);

            }


        }
    }

    /// <summary>
    /// Applies FlowControl's indicator setting to every indicator and stores it as the state to
    /// restore. The state is stored before the null check, so it is recorded even with indicators
    /// off.
    /// </summary>
    private void SettingsHazardIndicator() {
        _actualPauseState = Singleton<FlowControl>.instance.GetHazardIndicator();

        if (hazardIndicatorList == null) {
            return;
        }

        for (int i = 0; i < hazardIndicatorList.Count; i++) {
            hazardIndicatorList[i].SetActive(Singleton<FlowControl>.instance.GetHazardIndicator());
        }
    }


    #endregion

    #region Pause mechanics
    /// <summary>
    /// Only flips the stored state, and visible indicators change at the next ONResume. A later
    /// ONPause overwrites the flip with the first indicator's current visibility, so a toggle lasts
    /// only if made between ONPause and ONResume.
    /// </summary>
    public void ToggleHazardIndicator() {
        _actualPauseState = !_actualPauseState;
    }
    public void ONPause() {
        if (hazardIndicatorList != null && hazardIndicatorList.Count > 0) {
            // The first indicator's visibility stands for all of them, since
            // SettingsHazardIndicator and ONResume set every indicator to the same value.
            _actualPauseState = hazardIndicatorList[0].activeSelf;
            for(int i=0; i < hazardIndicatorList.Count; i++) {
                hazardIndicatorList[i].SetActive(false);
            }
        }        
    }


    /// <summary>
    /// Reapplies the saved state to every indicator; with no indicators it does nothing.
    /// </summary>
    public void ONResume() {
        if (hazardIndicatorList != null && hazardIndicatorList.Count > 0) {
            for (int i = 0; i < hazardIndicatorList.Count; i++) {
                hazardIndicatorList[i].SetActive(_actualPauseState);
            }
        }
    }
    #endregion

    #region AUDIO

    /// <summary>
    /// Marks that banks were requested, then loads the bank for the given ID unless its flag is
    /// already set. For example, two Saw1 requests in one round make one LoadBank call. An ID with
    /// no case only sets _banksRequested.
    /// </summary>
    public void LoadHazardsSB(HazardIDS _hazardID) {
        _banksRequested = true;
        switch (_hazardID) {
            case HazardIDS.Saw1:
                if (!sawSB) {
                    sawSB = true;
                    AkBankManager.LoadBank("gp_hazard_saw", false, false);
                }
            break;
            case HazardIDS.Rolodrill:
                if (!didloSB) {
                    didloSB = true;
                    AkBankManager.LoadBank("gp_hazard_dildo", false, false);
                }
            break;
            case HazardIDS.Saw2:
                if (!saw2SB) {
                    saw2SB = true;
                    AkBankManager.LoadBank("gp_hazard_saw_children", false, false);
                }
            break;
            case HazardIDS.Viking:
                if (!vikingSB) {
                    vikingSB = true;
                    AkBankManager.LoadBank("gp_hazard_viking", false, false);
                }
            break;
            case HazardIDS.Rollercoaster:
                if (!rollerCoasterSB) {
                    rollerCoasterSB = true;
                    AkBankManager.LoadBank("gp_hazard_rollercoaster", false, false);
                }
            break;
            case HazardIDS.Hat:
                if (!hatSB) {
                    hatSB = true;
                    AkBankManager.LoadBank("gp_hazard_lawrance_hat", false, false);
                }
            break;
            case HazardIDS.Laser:
                if (!laserSB) {
                    laserSB = true;
                    AkBankManager.LoadBank("gp_hazard_laser", false, false);
                }
            break;
            case HazardIDS.Sidefire:
                if (!sidefireSB) {
                    sidefireSB = true;
                    AkBankManager.LoadBank("gp_hazard_fire", false, false);
                }
            break;
            case HazardIDS.SawCar:
                if (!sawCarSB) {
                    sawCarSB = true;
                    AkBankManager.LoadBank("gp_hazard_crimson_saw", false, false);
                }
            break;
            case HazardIDS.SideCar:
                if (!sideCarSB) {
                    sideCarSB = true;
                    AkBankManager.LoadBank("gp_hazard_crimson_car", false, false);
                }
            break;
            case HazardIDS.ShockBall:
                if (!shockBallSB) {
                    shockBallSB = true;
                    AkBankManager.LoadBank("gp_hazard_crimson_ball", false, false);
                }
            break;
            case HazardIDS.Shark:
                if (!sharkSB) {
                    sharkSB = true;
                    AkBankManager.LoadBank("gp_hazard_shark", false, false);
                }

                break;
        }
    }

    /// <summary>
    /// Unloads every bank whose flag is set, once per load request cycle, and clears the flags so
    /// that the next request loads its bank again.
    /// </summary>
    void UnloadBank() {
        // Called from both round end and OnDestroy. After a round end has unloaded,
        // _banksRequested is false, so the destroy call does nothing unless new banks were
        // requested since.
        if (_banksRequested) {
            _banksRequested = false;
            if (sawSB) {
                AkBankManager.UnloadBank("gp_hazard_saw");
            }
            if (didloSB) {
                AkBankManager.UnloadBank("gp_hazard_dildo");
            }
            if (saw2SB) {
                AkBankManager.UnloadBank("gp_hazard_saw_children");
            }
            if (vikingSB) {
                AkBankManager.UnloadBank("gp_hazard_viking");
            }
            if (rollerCoasterSB) {
                AkBankManager.UnloadBank("gp_hazard_rollercoaster");
            }
            if (hatSB) {
                AkBankManager.UnloadBank("gp_hazard_lawrance_hat");
            }
            if (laserSB) {
                AkBankManager.UnloadBank("gp_hazard_laser");
            }
            if (sidefireSB) {
                AkBankManager.UnloadBank("gp_hazard_fire");
            }
            if (sawCarSB) {
                AkBankManager.UnloadBank("gp_hazard_crimson_saw");
            }
            if (sideCarSB) {
                AkBankManager.UnloadBank("gp_hazard_crimson_car");
            }
            if (shockBallSB) {
                AkBankManager.UnloadBank("gp_hazard_crimson_ball");
            }
            if (sharkSB) {
                AkBankManager.UnloadBank("gp_hazard_shark");
            }
            sawSB = didloSB = saw2SB = vikingSB = rollerCoasterSB = hatSB = laserSB = sidefireSB = sawCarSB = sideCarSB = shockBallSB = sharkSB = false;
        }
    }

    /// <summary>
    /// Adapter matching the OnRoundEnds signature; the winner and loser are not used.
    /// </summary>
    private void UnloadBanks(GutsCharacterInfo winner, GutsCharacterInfo loser) {
        UnloadBank();
    }

    /// <summary>
    /// Unsubscribes the same three handlers Awake added, so UFE stops calling into a destroyed
    /// manager, then releases any banks still loaded.
    /// </summary>
    private void OnDestroy() {
        ufe.OnRoundEnds -= UnloadBanks;
        ufe.OnGameBegin -= Initialize;
        ufe.OnOpponentAdded -= OpponentAdded;

        UnloadBank();
    }

    #endregion
}

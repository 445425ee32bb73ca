/*
 * Game modes numbered from zero; None is last at 7, so the enum default is SinglePlayer_Pratice.
 */
using GameAnalyticsSDK;
using UnityEngine;

public enum GameModeType
{
    SinglePlayer_Pratice,
    SinglePlayer_Tutorial,
    SinglePlayer_IA,
    SinglePlayer_StoryMode,
    Multiplayer_LocalVersus,
    Multiplayer_OnlineNormal,
    Multiplayer_OnlineRanked,
    None
};

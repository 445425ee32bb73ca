/*
 * Extras navigation states numbered implicitly from zero: MainNavegation is 0 and the default,
 * PopupExit is 14.
 */
using UnityEngine;

public enum ExtrasNavegation
{
    MainNavegation,
    CharsNavegation,
    CharsSubMenu,
    SkinList,
    CharacterConceptList,
    CharacterAudio,
    CharacterStory,
    Music,
    Others,
    GutsTeam,
    InFullScreenImage,
    InFullScreenVideo,
    Stages,
    StagesSubMenu,
    PopupExit
};

/*
 * End-game options numbered from zero: None is 0 and the default, Lobby is 6.
 */
using UnityEngine;

public enum EndGameSelectables
{
    None,
    Rematch,
    CharacterSelect,
    StageSelect,
    Exit,
    Continue,
    Lobby
};

/*
 * Cinematic targets numbered from zero, so None is 0 and the enum default.
 */
using UnityEngine;

public enum CinematicTarget
{
    None,
    Player,
    Opponent,
    Center,
    AdditionalTarget
}

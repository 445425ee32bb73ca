/*
 * Ten extras bar entries, numbered from Achievements at 0 to StoryLine at 9.
 */
using UnityEngine;

public enum ExtrasLateralBar
{
    Achievements,
    Contestants,
    Stages,
    Music,
    Others,
    GutsTeam,
    Skins,
    Concepts,
    Voice,
    StoryLine
};

/*
 * Seven character audio categories numbered from zero, Intro 0 through Lose 6.
 */
using UnityEngine;

public enum ExtrasAudioCharacters
{
    Intro,
    SpecialandGuts,
    Taunt,
    GutsBar,
    PissedOff,
    Win,
    Lose
};

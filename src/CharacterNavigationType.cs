/*
 * Two navigation kinds with implicit values: Characters is 0 and Difficulty is 1.
 */
using UnityEngine;

public enum CharacterNavigationType
{
    Characters,
    Difficulty
};

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// List of all available condition types and types.
/// </summary>
public enum AIConditionType
{
    /// <summary>
    /// Values are explicit, so moving these lines keeps each number; a new entry needs an unused
    /// value, 14 or higher.
    /// </summary>
    Idle = 0,
    HorizontalMovement = 1,
    VerticalMovement = 2,
    HealthStatus = 3,
    GaugeStatus = 4,
    Distance = 5,
    Attacking = 6,
    Blocking = 7,
    Stunned = 8,
    Down = 9,
    Stance = 10,
    UPointStatus = 11,
    InRange = 12,
    GeographicCategory = 13
}

/// <summary>
/// List of all available reaction types and types.
/// </summary>
public enum AIReactionType
{
    Idle = 0,
    MoveForward = 1,
    MoveBack = 2,
    Crouch = 3,
    JumpStraight = 4,
    JumpForward = 5,
    JumpBack = 6,
    CrouchBlock = 7,
    StandBlock = 8,
    JumpBlock = 9,
    PlayMove = 10,
    ChangeBehavior = 11,
    PressButton = 12,
    PlaySpecificMove = 13,
    ExecuteAnd = 14,
    NumberOfConditions = 15
}

/// <summary>
/// List of all available difficulty levels and types.
/// </summary>
[System.Serializable]
public enum AIDifficultyLevel
{
    /// <summary>
    /// Training = 6 comes after Impossible, so a test such as level &gt;= Hard also matches
    /// Training.
    /// </summary>
    VeryEasy = 0,
    Easy = 1,
    Normal = 2,
    Hard = 3,
    VeryHard = 4,
    Impossible = 5,
    Training = 6
}

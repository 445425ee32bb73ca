using UnityEngine;

/// <summary>
/// Event informing if this state was entered or exit in the last frame.
/// </summary>
public enum AnimatorStates
{
    /// <summary>
    /// None is 0, the default, meaning neither enter nor exit this frame.
    /// </summary>
    None,
    OnEnter,
    OnExit
};

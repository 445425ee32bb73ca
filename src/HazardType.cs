/*
 * Nine hazard types numbered from zero, Fixed 0 through Environment 8.
 */
using UnityEngine;

public enum HazardType
{
    Fixed,
    Moving,
    Falling,
    Draining,
    TimedDismember,
    Spawning,
    Activation,
    TimedActivation,
    Environment
};

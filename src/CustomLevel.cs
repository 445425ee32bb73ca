/*
 * Four custom level kinds, implicitly numbered 0 to 3 starting at Hazard.
 */
using UnityEngine;

public enum CustomLevel
{
    Hazard,
    Host,
    Time,
    Weather
};

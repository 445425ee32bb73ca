/*
 * Dismember types numbered from zero, so None is 0 and the enum default.
 */
using UnityEngine;

public enum DismemberType
{
    None,
    GutsMove,
    ThrowLimb,
    HazardHit,
    Intervention,
    ThrowObject
}

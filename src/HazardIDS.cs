using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// List of all available hazards by IDS.
/// </summary>
public enum HazardIDS
{
    /// <summary>
    /// None is 0; hazard ids run Saw1 = 1 to Shark = 12.
    /// </summary>
    None,
    Saw1,
    Rolodrill,
    Saw2,
    Viking,
    Rollercoaster,
    Hat,
    Laser,
    Sidefire,
    SawCar,
    SideCar,
    ShockBall,
    Shark
}

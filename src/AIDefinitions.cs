/*
 * Holds seven definition objects in one serializable class; knockbackX and knockbackY share the
 * same KnockbackDefinitions type.
 */
using UnityEngine;

[System.Serializable]
public class AIDefinitions
{
    public DamageDefinitions damage;
    public DistanceDefinitions distance;
    public DesirabilityDefinitions desirability;
    public HealthDefinitions health;
    public SpeedDefinitions speed;
    public KnockbackDefinitions knockbackX;
    public KnockbackDefinitions knockbackY;
}

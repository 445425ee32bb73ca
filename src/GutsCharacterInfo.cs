using System;

/// <summary>
/// A character as the menus show it and as the fight plays it: who it is, its ratings and limb
/// multipliers, its physics, and the gauge and U-points that change during a fight.
/// </summary>
[Serializable]
public class GutsCharacterInfo
{
    public Characters characterID;
    public string characterName;

    /// <summary>
    /// 1 or 2 once the fight has put the character on a side.
    /// </summary>
    public int playerNum;

    public Rating multiplierRating;
    public Rating uPointSlotsRating;
    public Rating uPointGainRating;
    public Rating uPointStartRating;

    public float gutsMultiplierArmRight = 1f;
    public float gutsMultiplierArmLeft = 1f;
    public float gutsMultiplierLegRight = 1f;
    public float gutsMultiplierLegLeft = 1f;

    public GutsCharacterPhysics physics = new GutsCharacterPhysics();

    public float currentGaugePoints;
    public float maxGaugePoints = 100f;
    public int currentUPoint;

    public override string ToString()
    {
        return characterName;
    }
}

[Serializable]
public class GutsCharacterPhysics
{
    public bool canJump = true;

    /// <summary>
    /// Frames from the jump command to the take-off.
    /// </summary>
    public int jumpDelay = 3;
}

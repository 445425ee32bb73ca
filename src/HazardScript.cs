using System;
using UnityEngine;

/// <summary>
/// A hazard of the stage. Initialized, it has the manager load its sound bank; a timed hazard
/// prepares (winds up) for prepareTime seconds before it counts as prepared; other hazards are
/// ready at once.
/// </summary>
public class HazardScript : MonoBehaviour
{
    public HazardInfo hazardInfo = new HazardInfo();
    public bool hasPrepared;

    public void Initialize()
    {
        hasPrepared = false;
        FindObjectOfType<HazardsManager>().LoadHazardsSB(hazardInfo.hazardID);
        CancelInvoke("Prepare");
        if (hazardInfo.hazardType == HazardType.TimedActivation)
        {
            Invoke("Prepare", hazardInfo.prepareTime);
        }
        else
        {
            Prepare();
        }
    }

    void Prepare()
    {
        hasPrepared = true;
    }
}

[Serializable]
public class HazardInfo
{
    public HazardIDS hazardID;
    public HazardType hazardType;
    public HazardGeographicCategory geographicCategory;
    /// <summary>Seen by the AI when it looks for the nearest hazard.</summary>
    public bool detectedByAI = true;
    /// <summary>Gets no on-screen indicator.</summary>
    public bool deactivateIndicator;
    /// <summary>Where the indicator points instead of the hazard itself, when set.</summary>
    public Transform indicatorFollowFixedTransform;
    public float prepareTime = 2f;
}

using UnityEngine;

/// <summary>
/// Sends one fixed "dismembersTotal" design event when its object starts.
/// </summary>
public class TestAnalytics : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent("dismembersTotal", 1);
    }
}

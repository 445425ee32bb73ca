using UnityEngine;
using System.Text;

/// <summary>
/// Sends one fixed "dismembersTotal" design event when its object starts.
/// </summary>
public class TestAnalytics : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        StringBuilder _format = new StringBuilder();
        _format.Append("dismembersTotal");

        var _optimizedName = _format.ToString();
        GameAnalyticsSDK.GameAnalytics.NewDesignEvent(_optimizedName, 1);
    }
}

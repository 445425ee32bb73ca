/*
 * Hazard levels with None at 0, then Easy, Medium and Hard up to 3.
 */
using GameAnalyticsSDK;
using UnityEngine;

public enum HazardLevel
{
	None,
	Easy,
	Medium,
	Hard
};

/// <summary>
/// Analytics keys numbered implicitly from zero, dismembersTotal 0 through bloodLost 9.
/// </summary>
public enum GutsAnalyticsEnum
{
    dismembersTotal,
    dismemberLeftArm,
    dismemberRightArm,
    dismemberLeftLeg,
    dismemberRightLeg,
    normalHitsConected,
    gutsMoveTotal,
    gutsMoveConected,
    jump,
    bloodLost
}

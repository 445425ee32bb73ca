/// <summary>
/// The four limbs, left and right arms and legs, plus None.
/// </summary>
public enum Members
{
    None,
    ArmLeft,
    ArmRight,
    LegLeft,
    LegRight
};

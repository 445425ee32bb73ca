/// <summary>
/// Special modes: None plus five others.
/// </summary>
public enum SpecialModes
{
    None,
    OneHitDismember,
    FullChaos,
    HazardOnly,
    StoryHardcore,
    SuperPhysics
};

/// <summary>
/// Enum with the possible dummy states.
/// </summary>
public enum DummyStates { Stand=0,Defend=1,Jump=2,CPU=3,Crouch=4};

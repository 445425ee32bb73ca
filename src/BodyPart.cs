/// <summary>
/// Body parts and other reference points, numbered implicitly from zero: none is 0, root is 16 and
/// Floor is 18.
/// </summary>
public enum BodyPart
{
    none,
    head,
    upperTorso,
    lowerTorso,
    leftUpperArm,
    rightUpperArm,
    leftForearm,
    rightForearm,
    leftHand,
    rightHand,
    leftThigh,
    rightThigh,
    leftCalf,
    rightCalf,
    leftFoot,
    rightFoot,
    root,
    Ceiling,
    Floor,
    OpponentFloor,
    OpponentCeiling,
    OpponentTorso,
    OpponentNeck,
    OpponentHead,
    custom8,
    custom9
}

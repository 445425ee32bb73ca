/// <summary>
/// Kinds of Upoints; a field of this type that is never set reads as healing.
/// </summary>
public enum Upoints
{
    healing,
    throwlimb,
    gutsblock,
    dodge,
    throwobject,
    fillguts
};

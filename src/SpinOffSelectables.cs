/// <summary>
/// Three spin-off selectables: OneHit, Chaos and HazardOnly.
/// </summary>
public enum SpinOffSelectables
{
    OneHit,
    Chaos,
    HazardOnly
};

/// <summary>
/// A three-value rating: A, B and C.
/// </summary>
public enum Rating
{
    A,
    B,
    C
};

/// <summary>
/// All possible guts moves provided by a character.
/// </summary>
public enum GutsMoves { None, A, B, X, Y, A_NoLimb, B_NoLimb, X_NoLimb, Y_NoLimb, A_Cotoco, B_Cotoco, X_Cotoco, Y_Cotoco}

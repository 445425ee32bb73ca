/// <summary>
/// Different combat stances a fighter can be.
/// </summary>
public enum CombatStances { Stance1 = 0, Stance2 = 1, Stance3 = 2, Stance4 = 3, Stance5 = 4, Stance6 = 5, Stance7 = 6, Stance8 = 7, Stance9 = 8, Stance10 = 9, Stance11 = 10, Stance12 = 11, Stance13 = 12, Stance14 = 13, Stance15 = 14, Stance16 = 15 };

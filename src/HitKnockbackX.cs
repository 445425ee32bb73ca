/*
 * Knockback levels ordered from Zero at 0 up to VeryHigh at 4.
 */
using UnityEngine;

public enum HitKnockbackX { Zero, Low, Mid, High, VeryHigh };

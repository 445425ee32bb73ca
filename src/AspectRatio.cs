using UnityEngine;

/// <summary>
/// Supported aspect ratios.
/// </summary>
public enum AspectRatio
{
    /// <summary>
    /// Explicit values keep each ratio's number fixed if entries are reordered.
    /// </summary>
    AR16_9 = 0,
    AR16_10 = 1,
    AR21_9 = 2
}

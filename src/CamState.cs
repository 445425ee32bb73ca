/// <summary>
/// List of all available camera states and types.
/// </summary>
public enum CamState
{
    /// <summary>
    /// Explicit numbers stay fixed if lines move; EndGame is highest at 3.
    /// </summary>
    StartGame = 0,
    Standard = 1,
    Special = 2,
    EndGame = 3
}

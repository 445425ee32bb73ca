/// <summary>
/// In-app purchase items, with a single value: gamemode.
/// </summary>
public enum InAppPurchaseItems
{
    gamemode
};

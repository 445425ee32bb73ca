/*
 * Three ad types in the GameAnalyticsSDK namespace: BFF 0, Goober 1, Likerr 2.
 */
namespace GameAnalyticsSDK
{
    public enum AdType
    {
        BFF,
        Goober,
        Likerr
    }
}

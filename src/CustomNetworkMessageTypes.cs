/// <summary>
/// Tags the custom network messages: character and stage select or choose.
/// </summary>
public enum CustomNetworkMessageTypes
{
    CharSelect,
    CharChoose,
    StageSelect,
    StageChoose
};

/// <summary>
/// Three broad game types: SinglePlayer 0, LocalVersus 1 and Online 2.
/// </summary>
public enum GeneralGameType
{
    SinglePlayer,
    LocalVersus,
    Online
};

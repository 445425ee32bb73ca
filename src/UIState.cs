/// <summary>
/// A field of this type that is never set reads as HomeMenu, the first value.
/// </summary>
public enum UIState
{
    HomeMenu,
    PopupPressed,
    CharacterSelect
};

/// <summary>
/// Menu kinds: the main menu and three sub-menus.
/// </summary>
public enum MenuType
{
    Main,
    SubMenuSingleplayer,
    SubMenuLocalMultiplayer,
    SubMenuPratice
};

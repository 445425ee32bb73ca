/*
 * End-game states numbered implicitly from zero, WinnerCamera 0 through Popup 5.
 */
using UnityEngine;

public enum EndGameState
{
    WinnerCamera,
    LoserCamera,
    HostCamera,
    Navigation,
    Thanks,
    Popup
};

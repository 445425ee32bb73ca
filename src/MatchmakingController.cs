using UnityEngine;

/// <summary>
/// The online match: the room this game is in, which side it is, and where each player is.
/// </summary>
public class MatchmakingController : MonoBehaviour
{
    private static MatchmakingController _instance;

    public static MatchmakingController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<MatchmakingController>();
            }
            return _instance;
        }
    }

    public delegate void MatchmakingEvent();
    public event MatchmakingEvent OnReceivedOponnentInfo;

    /// <summary>
    /// True on the side that joined the room; the side that created it is the host.
    /// </summary>
    public bool isClient;

    public MatchmakingPlayer mySelf = new MatchmakingPlayer();
    public MatchmakingPlayer opponent = new MatchmakingPlayer();

    /// <summary>
    /// An invite reaches the game as a room name on the command line; without one nothing happens.
    /// </summary>
    public void CheckExternalInvite()
    {
    }

    public void Disconnect(bool _returnToMenu)
    {
    }

    public void FireReceivedOponnentInfo()
    {
        if (OnReceivedOponnentInfo != null)
        {
            OnReceivedOponnentInfo();
        }
    }
}

/// <summary>
/// One side of the online match as the other side knows it.
/// </summary>
[System.Serializable]
public class MatchmakingPlayer
{
    public string nickName = string.Empty;
    public MenuStates screen;

    public bool isAtCharSelection()
    {
        return screen == MenuStates.Versus;
    }

    public bool isAtStageSelection()
    {
        return screen == MenuStates.Stage;
    }
}

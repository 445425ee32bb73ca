using System;
using System.Linq;
using System.Net.Sockets;
using Photon;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The online match: the room this game is in, which side it is, and where each player is. The
/// online sub-menu creates or joins the room; once both players are in (and player 1 has joined
/// with a pad), the match starts at character select. Leaving the room, or the opponent leaving
/// it, returns to the menu.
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
    /// The room that the online sub-menu creates or joins.
    /// </summary>
    public string roomName = "room";

    public string menuScene = "Menu";

    const string infoCode = "info";

    Room room;
    bool inviteChecked;

    void Start()
    {
        if (Instance == this)
        {
            Singleton<FlowControl>.instance.OnNewState += SetScreen;
        }
    }

    void SetScreen(MenuStates _state)
    {
        mySelf.screen = _state;
    }

    public bool CreateRoom()
    {
        try
        {
            room = Room.Create(roomName);
        }
        catch (SocketException)
        {
            Debug.Log("The room could not be opened: port " + Room.Port + " is taken.");
            return false;
        }
        EnterRoom(false);
        Debug.Log("Room '" + roomName + "' created: waiting for the opponent.");
        return true;
    }

    public bool JoinRoom(string _roomName)
    {
        room = Room.Join(_roomName);
        if (room == null)
        {
            Debug.Log("No room named '" + _roomName + "' to join.");
            return false;
        }
        EnterRoom(true);
        return true;
    }

    void EnterRoom(bool _isClient)
    {
        isClient = _isClient;
        mySelf = new MatchmakingPlayer();
        mySelf.nickName = Environment.GetEnvironmentVariable("PLAYER_NAME") ?? Environment.UserName;
        opponent = new MatchmakingPlayer();
        NetworkingClientMessageController.Instance.lastCharSelect = null;
    }

    /// <summary>
    /// An invite reaches the game as a room name on the command line (--join name); it is joined
    /// once. Without one nothing happens.
    /// </summary>
    public void CheckExternalInvite()
    {
        string[] args = Environment.GetCommandLineArgs();
        int index = Array.IndexOf(args, "--join");

        if (!inviteChecked && index >= 0 && index < args.Length - 1)
        {
            inviteChecked = true;
            JoinRoom(args[index + 1]);
        }
    }

    public void Send(string _code, object _content)
    {
        if (room != null)
        {
            room.Send(_code, _content);
        }
    }

    public void SendInfo()
    {
        Send(infoCode, mySelf);
    }

    /// <summary>
    /// Takes in what the room delivered, in order. A message for a screen that is not open yet
    /// stays first in line until it opens; the opponent's leave is handled whatever waits.
    /// </summary>
    void Update()
    {
        if (room == null)
        {
            return;
        }

        room.Poll();

        if (room.events.Any(e => e.code == Room.leaveCode))
        {
            Disconnect(true);
            return;
        }

        while (room != null && room.events.Count > 0)
        {
            RoomEvent roomEvent = room.events.Peek();

            if (roomEvent.code == Room.joinCode)
            {
                if (!Singleton<FlowControl>.instance.gutsPlayerManager.hasPlayer01)
                {
                    return;
                }
                FindObjectOfType<GeneralManager>().mainMenu.GetComponent<MainMenuManager>().StartMultiplayerOnlineFromMatchMaking();
            }
            else if (roomEvent.code == infoCode)
            {
                opponent = roomEvent.Read<MatchmakingPlayer>();
                FireReceivedOponnentInfo();
            }
            else if (!NetworkingClientMessageController.Instance.Receive(roomEvent))
            {
                return;
            }

            room.events.Dequeue();
        }
    }

    /// <summary>
    /// Leaves the room (the opponent is told) and returns to the menu. _opponentLeft: the
    /// opponent left first.
    /// </summary>
    public void Disconnect(bool _opponentLeft)
    {
        if (room != null)
        {
            room.Leave();
            room = null;
        }

        Debug.Log(_opponentLeft ? "The opponent left the room." : "Left the room.");

        opponent = new MatchmakingPlayer();
        SceneManager.LoadScene(menuScene);
    }

    public void FireReceivedOponnentInfo()
    {
        if (OnReceivedOponnentInfo != null)
        {
            OnReceivedOponnentInfo();
        }
    }

    void OnDestroy()
    {
        if (room != null)
        {
            room.Leave();
        }
    }
}

/// <summary>
/// One side of the online match as the other side knows it: its name, the screen it is on
/// (FlowControl's last new state) and whether it has picked its stage.
/// </summary>
[System.Serializable]
public class MatchmakingPlayer
{
    public string nickName = string.Empty;
    public MenuStates screen;
    public bool stagePicked;

    public bool isAtCharSelection()
    {
        return screen == MenuStates.Versus;
    }

    /// <summary>
    /// A player who has picked a stage is done with it and waits for the other's pick.
    /// </summary>
    public bool isAtStageSelection()
    {
        return screen == MenuStates.Stage && !stagePicked;
    }
}

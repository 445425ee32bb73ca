using System.Collections.Generic;
using InControl;
using UnityEngine;

/// <summary>
/// Players join by pressing Start on a pad that no player has yet, up to two: the first is player 1,
/// and that first press is the start of the intro.
/// </summary>
public class GutsPlayerManager : MonoBehaviour
{
    public const int maxPlayers = 2;

    public List<GutsPlayer> players = new List<GutsPlayer>();

    public bool hasPlayer01
    {
        get { return players.Count > 0; }
    }

    public bool hasPlayer02
    {
        get { return players.Count > 1; }
    }

    void Update()
    {
        for (int i = 0; i < InputManager.Devices.Count; i++)
        {
            InputDevice device = InputManager.Devices[i];
            if (device.CommandWasPressed && players.Count < maxPlayers && FindPlayer(device) == null)
            {
                players.Add(new GutsPlayer(device));
                if (players.Count == 1)
                {
                    Singleton<FlowControl>.instance.FireOnNewState(MenuStates.Intro);
                }
            }
        }
    }

    GutsPlayer FindPlayer(InputDevice _device)
    {
        for (int i = 0; i < players.Count; i++)
        {
            if (players[i].Device == _device)
            {
                return players[i];
            }
        }
        return null;
    }

    public void RemovePlayer(GutsPlayer _player)
    {
        if (players.Remove(_player))
        {
            _player.Actions.Destroy();
        }
    }

    void OnDestroy()
    {
        while (players.Count > 0)
        {
            RemovePlayer(players[0]);
        }
    }
}

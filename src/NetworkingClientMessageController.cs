using Photon;
using UnityEngine;

/// <summary>
/// Sends the game's own messages to the online opponent through the match's room, and hands the
/// opponent's messages to the screen they are for. Offline there is no room and no one to send
/// to, so nothing is sent.
/// </summary>
public class NetworkingClientMessageController
{
	private static NetworkingClientMessageController _instance;

	public static NetworkingClientMessageController Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new NetworkingClientMessageController();
			}
			return _instance;
		}
	}

	// Character select sends its last navigation again every 0.5 s; a repeat changes nothing.
	// A new room starts without one.
	public string lastCharSelect;

	/// <summary>
	/// Tells the opponent where this player is: the screen just opened, the stage picked.
	/// </summary>
	public void SendCurrentNavigation()
	{
		MatchmakingController.Instance.SendInfo();
	}

	public void SendCustomNetworkMessage(CustomNetworkMessageTypes _type, object _msg)
	{
		MatchmakingController.Instance.Send(_type.ToString(), _msg);
	}

	/// <summary>
	/// Hands a message from the opponent on; false while it has to wait for its screen to open
	/// (and be set up). Character select's messages that come once this player has left it are
	/// dropped.
	/// </summary>
	public bool Receive(RoomEvent _event)
	{
		CustomNetworkMessageTypes type = (CustomNetworkMessageTypes)System.Enum.Parse(typeof(CustomNetworkMessageTypes), _event.code);

		if (type == CustomNetworkMessageTypes.CharSelect || type == CustomNetworkMessageTypes.CharChoose)
		{
			CharSelectManager charSelect = Object.FindObjectOfType<CharSelectManager>();

			if (charSelect == null || charSelect.IsInvoking("Setup"))
			{
				return !MatchmakingController.Instance.mySelf.isAtCharSelection();
			}

			if (type == CustomNetworkMessageTypes.CharChoose)
			{
				CharChooseMessage choose = _event.Read<CharChooseMessage>();

				if (choose.choosing)
				{
					charSelect.SelectOptionMultiplayer(choose.player, false);
				}
				else
				{
					charSelect.CancelCharSelectedMultiplayer(choose.player, false);
				}
			}
			else if (_event.content != lastCharSelect)
			{
				lastCharSelect = _event.content;
				CharSelectionMessage msg = _event.Read<CharSelectionMessage>();

				charSelect.NavigateFromNetworking(msg.index, msg.player, false, false, msg.leftAction, msg.rightAction, msg.upAction, msg.downAction);
				charSelect.ChangeCharacterFromNetworking(msg.player, msg.navigationValue, msg.colorIndex);
			}
			return true;
		}

		StageSelectManager stageSelect = Object.FindObjectOfType<StageSelectManager>();

		if (stageSelect == null)
		{
			return false;
		}

		if (type == CustomNetworkMessageTypes.StageSelect)
		{
			stageSelect.StageSelectFromNetworking(_event.Read<StageSelectionMessage>());
		}
		else
		{
			stageSelect.StageChosen(_event.Read<StageChooseMessage>());
		}
		return true;
	}
}

/// <summary>
/// Sends the game's own messages to the online opponent through the match's room. Offline there
/// is no room and no one to send to, so nothing is sent.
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

	public void SendCurrentNavigation()
	{
	}

	public void SendCustomNetworkMessage(CustomNetworkMessageTypes _type, object _msg)
	{
	}
}

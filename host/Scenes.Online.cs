using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The online sub-menu that GeneralManager opens: create the room or join it. The host command
	/// `room NAME` names the room (as a keyboard would); `--join NAME` on the command line joins
	/// one at start, as an invite.
	/// </summary>
	static GameObject BuildOnline(Transform root)
	{
		GameObject screen = Obj("OnlineSubMenu", root, false);
		Label("Title", screen.transform, "title_online");
		OnlineSubMenuManager menu = screen.AddComponent<OnlineSubMenuManager>();
		string[] entries = { "Create room", "Join room" };
		menu.entries = new UILabel[entries.Length];
		for (int i = 0; i < entries.Length; i++)
		{
			menu.entries[i] = Label(entries[i].Replace(" ", ""), screen.transform);
			menu.entries[i].text = entries[i];
		}
		menu.roomLabel = Label("Room", screen.transform);
		menu.waiting = Obj("Waiting", screen.transform, false);
		menu.waiting.AddComponent<UILabel>().text = "Waiting for the opponent";

		GameHost.commands["room"] = words => MatchmakingController.Instance.roomName = words.Length > 1 ? words[1] : MatchmakingController.Instance.roomName;
		if (!ScreenPrinter.extras.Contains(OnlineMatch))
		{
			ScreenPrinter.extras.Add(OnlineMatch);
		}
		return screen;
	}

	/// <summary>In an online match: who is who, where each is, and the skins that the fight will use.</summary>
	static string OnlineMatch()
	{
		MatchmakingController match = MatchmakingController.Instance;
		if (match == null || !FlowControl.Instance.IsMultiplayerMode)
		{
			return string.Empty;
		}
		return string.Format("Online: me={0} ({1}) at {2}, opponent={3} at {4}{5}; skins P1={6} P2={7}\n",
			match.mySelf.nickName, match.isClient ? "P2, joined" : "P1, created", match.mySelf.screen,
			match.opponent.nickName, match.opponent.screen, match.opponent.stagePicked ? " (stage picked)" : string.Empty,
			FlowControl.Instance.selectedAltColor[0], FlowControl.Instance.selectedAltColor[1]);
	}
}

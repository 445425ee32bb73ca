using UnityEngine;

/// <summary>
/// The online sub-menu: up/down move between creating the room and joining it (the room named by
/// MatchmakingController.roomName), confirm does it, cancel goes back to the main menu, leaving the
/// room if one was opened. The match itself starts from MatchmakingController once both are in.
/// </summary>
public class OnlineSubMenuManager : NavegationManager
{
	public UILabel[] entries;
	public UILabel roomLabel;
	public GameObject waiting;

	GeneralManager gm;
	GutsPlayerManager gutsPlayerManager;

	int navigationIndex;
	bool selected;

	void Awake()
	{
		gm = FindObjectOfType<GeneralManager>();
		gutsPlayerManager = Singleton<FlowControl>.instance.gutsPlayerManager;
	}

	void OnEnable()
	{
		selected = false;
		waiting.SetActive(false);
		Highlight();
	}

	void FixedUpdate()
	{
		roomLabel.text = MatchmakingController.Instance.roomName;

		if (!gutsPlayerManager.hasPlayer01)
		{
			return;
		}

		GutsPlayer player = gutsPlayerManager.players[0];

		if (player.CancelWasPressed())
		{
			Back();
		}
		else if (selected)
		{
			return;
		}
		else if (player.NavigationWasPressed(player.Actions.Down) && navDown && navigationIndex < entries.Length - 1)
		{
			navigationIndex++;
			Highlight();
			ResetDownDelayed();
		}
		else if (player.NavigationWasPressed(player.Actions.Up) && navUp && navigationIndex > 0)
		{
			navigationIndex--;
			Highlight();
			ResetUpDelayed();
		}
		else if (player.ConfirmWasPressed())
		{
			if (navigationIndex == 0)
			{
				selected = MatchmakingController.Instance.CreateRoom();
				waiting.SetActive(selected);
			}
			else
			{
				selected = MatchmakingController.Instance.JoinRoom(MatchmakingController.Instance.roomName);
			}
		}
	}

	void Highlight()
	{
		for (int i = 0; i < entries.Length; i++)
		{
			entries[i].color = i == navigationIndex ? Color.yellow : Color.white;
		}
	}

	void Back()
	{
		if (selected)
		{
			MatchmakingController.Instance.Disconnect(false);
			return;
		}

		selected = true;
		Singleton<FlowControl>.instance.FireOnExitState(MenuStates.Intro);
		gm.CloseAll();
		Invoke("Menu", 1f);
	}

	void Menu()
	{
		gm.GoToMenu();
	}
}

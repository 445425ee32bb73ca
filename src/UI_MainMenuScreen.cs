/*
 * Connects MainMenuManager's input events to the item arrays and to the submenu and exit-popup
 * Animators. menuType decides which array an event's index refers to. lastIndex tracks the main
 * selection and subMenuLastIndex tracks the submenu selection. _exitSubMenu records that the
 * player left a submenu, so returning to the main row does not replay its open animation. Handlers
 * are subscribed in Awake and removed in OnDestroy. Start runs the per-item New checks and then
 * copies them up to the parent main items.
 */
using System;
using UnityEngine;

public class UI_MainMenuScreen : MonoBehaviour
{
	[Header("Selectables")]
	public UI_MainMenuItem[] mainMenuItems;

	public UI_MainMenuItem[] subMenuSingleplayerItems;

	public UI_MainMenuItem[] subMenuLocalMultiplayerItems;

	public UI_MainMenuItem[] subMenuPraticeItems;

	[Header("Sub Menus")]
	public Animator submenusanim;

	[Header("Popup Exit")]
	public Animator popupExitAnimator;

	private MainMenuManager mainMenuManager;

	/// <summary>
	/// Index into mainMenuItems and into the manager's list of the last highlighted main entry.
	/// OnChangeSelected reads it before overwriting it.
	/// </summary>
	private int lastIndex;

	private int subMenuLastIndex;

	private int a_popupOpen = Animator.StringToHash("PopupOpen");

	private int a_popupClose = Animator.StringToHash("PopupClose");

	private int a_singleopen = Animator.StringToHash("singleopen");

	private int a_singleclose = Animator.StringToHash("singleclose");

	private int a_singlestillopen = Animator.StringToHash("singlestillopen");

	private int a_multiopen = Animator.StringToHash("multiopen");

	private int a_multiclose = Animator.StringToHash("multiclose");

	private int a_multistillopen = Animator.StringToHash("multistillopen");

	private int a_practiceopen = Animator.StringToHash("practiceopen");

	private int a_practiceclose = Animator.StringToHash("practiceclose");

	private int a_practicestillopen = Animator.StringToHash("practicestillopen");

	private int a_closeall = Animator.StringToHash("closeall");

	private MenuType menuType;

	/// <summary>
	/// Set by OnExitScreen. It is cleared by OnSelectButton and OnDisable.
	/// </summary>
	private bool _exitSubMenu;

	private void Awake()
	{
		this.mainMenuManager = UnityEngine.Object.FindObjectOfType<MainMenuManager>();
		if (this.mainMenuManager != null)
		{
			this.mainMenuManager.OnChangeSelected += new MainMenuManager.MainMenuInputEvents(this.OnChangeSelected);
			this.mainMenuManager.OnSelectButton += new MainMenuManager.MainMenuInputSelectedEvents(this.OnSelectButton);
			this.mainMenuManager.OnEnterScreen += new MainMenuManager.MainMenuInputEvents(this.OnEnterScreen);
			this.mainMenuManager.OnExitScreen += new MainMenuManager.MainMenuInputEvents(this.OnExitScreen);
			this.mainMenuManager.OnEnterSubMenu += new MainMenuManager.SubMenuInputEvents(this.MainMenuManager_OnEnterSubMenu);
			this.mainMenuManager.OnClosePopupCall += new MainMenuManager.ExitPopupHandler(this.mainMenuManager_OnClosePopupCall);
			this.mainMenuManager.OnExitCall += new MainMenuManager.ExitPopupHandler(this.mainMenuManager_OnExitCall);
			this.mainMenuManager.OnCloseAllSubMenus += new MainMenuManager.ExitPopupHandler(this.MainMenuManager_OnCloseAllSubMenus);
		}
		else
		{
			print("No Manager in UI_MainMenuScreen");
		}
		// Labels are assigned here, and the handlers above are subscribed before any manager event
		// can arrive.
		this.SetContentButtonName();
	}

	private void OnEnable()
	{
		// OnEnable runs before Start on the first enable, so delaying by 0.1 seconds lets the
		// check see the isNew values that Start has already refreshed.
		base.Invoke("CheckNewSubItens", 0.1f);
	}

	private void Start()
	{
		this.SetNewGameModes();
		this.CheckNewSubItens();
	}

	/// <summary>
	/// Only the singleplayer and local-multiplayer items compute their New ids. Practice items keep
	/// whatever isNew was set in the inspector.
	/// </summary>
	private void SetNewGameModes()
	{
		for (int i = 0; i < this.subMenuSingleplayerItems.Length; i++)
		{
			this.subMenuSingleplayerItems[i].CheckIsNew();
		}
		for (int j = 0; j < this.subMenuLocalMultiplayerItems.Length; j++)
		{
			this.subMenuLocalMultiplayerItems[j].CheckIsNew();
		}
	}

	/// <summary>
	/// Index 0 is treated as the singleplayer parent and index 1 as the local-multiplayer parent.
	/// One new child is enough to mark the parent, so each loop stops at the first match.
	/// </summary>
	private void CheckNewSubItens()
	{
		for (int i = 0; i < this.subMenuSingleplayerItems.Length; i++)
		{
			if (this.subMenuSingleplayerItems[i].isNew)
			{
				this.mainMenuItems[0].SetIsNew();
				break;
			}
		}
		for (int j = 0; j < this.subMenuLocalMultiplayerItems.Length; j++)
		{
			if (this.subMenuLocalMultiplayerItems[j].isNew)
			{
				this.mainMenuItems[1].SetIsNew();
				break;
			}
		}
	}

	private void MainMenuManager_OnCloseAllSubMenus()
	{
		this.submenusanim.SetTrigger(this.a_closeall);
	}

	/// <summary>
	/// Only the three submenu types switch menuType. That way, later OnChangeSelected and
	/// OnSelectButton indices address this submenu's array.
	/// </summary>
	private void MainMenuManager_OnEnterSubMenu(int _index, MenuType _menuType)
	{
		switch (_menuType)
		{
		case MenuType.SubMenuPratice:
			this.subMenuPraticeItems[_index].Highlight(true);
			this.menuType = _menuType;
			break;
		case MenuType.SubMenuSingleplayer:
			this.subMenuSingleplayerItems[_index].Highlight(true);
			this.menuType = _menuType;
			break;
		case MenuType.SubMenuLocalMultiplayer:
			this.subMenuLocalMultiplayerItems[_index].Highlight(true);
			this.menuType = _menuType;
			break;
		}
		this.subMenuLastIndex = _index;
	}

	private void mainMenuManager_OnExitCall()
	{
		this.popupExitAnimator.SetTrigger(this.a_popupOpen);
	}

	private void mainMenuManager_OnClosePopupCall()
	{
		this.popupExitAnimator.SetTrigger(this.a_popupClose);
	}

	/// <summary>
	/// mainMenuItems is paired index by index with the manager's mainMenuSelectables, so the item
	/// at i shows the caption for entry i.
	/// </summary>
	private void SetContentButtonName()
	{
		for (int i = 0; i < this.mainMenuItems.Length; i++)
		{
			this.mainMenuItems[i].SetContentName(this.mainMenuManager.mainMenuSelectables[i]);
		}
	}

	public void OnChangeSelected(int _index, MainMenuSelectables[] _list)
	{
		switch (this.menuType)
		{
		// The panel tied to the previous entry is closed before the new one opens. Example: moving
		// from SinglePlayer at 0 to LocalMultiplayer at 1 fires singleclose, then multiopen, then
		// stores lastIndex = 1.
		case MenuType.Main:
			this.mainMenuItems[this.lastIndex].Highlight(false);
			this.mainMenuItems[_index].Highlight(true);
			// Rechecked on every move, so a parent regains its New animation while any child is
			// still new.
			this.CheckNewSubItens();
			if (_list[this.lastIndex] == MainMenuSelectables.SinglePlayer)
			{
				this.submenusanim.SetTrigger(this.a_singleclose);
			}
			else if (_list[this.lastIndex] == MainMenuSelectables.LocalMultiplayer)
			{
				this.submenusanim.SetTrigger(this.a_multiclose);
			}
			else if (_list[this.lastIndex] == MainMenuSelectables.GutsWarmUp)
			{
				this.submenusanim.SetTrigger(this.a_practiceclose);
			}
			if (_list[_index] == MainMenuSelectables.SinglePlayer)
			{
				this.submenusanim.SetTrigger(this.a_singleopen);
			}
			else if (_list[_index] == MainMenuSelectables.LocalMultiplayer)
			{
				this.submenusanim.SetTrigger(this.a_multiopen);
			}
			else if (_list[_index] == MainMenuSelectables.GutsWarmUp)
			{
				this.submenusanim.SetTrigger(this.a_practiceopen);
			}
			this.lastIndex = _index;
			break;
		case MenuType.SubMenuSingleplayer:
			this.subMenuSingleplayerItems[this.subMenuLastIndex].Highlight(false);
			this.subMenuSingleplayerItems[_index].Highlight(true);
			this.subMenuLastIndex = _index;
			break;
		case MenuType.SubMenuLocalMultiplayer:
			this.subMenuLocalMultiplayerItems[this.subMenuLastIndex].Highlight(false);
			this.subMenuLocalMultiplayerItems[_index].Highlight(true);
			this.subMenuLastIndex = _index;
			break;
		case MenuType.SubMenuPratice:
			this.subMenuPraticeItems[this.subMenuLastIndex].Highlight(false);
			this.subMenuPraticeItems[_index].Highlight(true);
			this.subMenuLastIndex = _index;
			break;
		}
	}

	public void OnSelectButton(int _index, MainMenuSelectables type)
	{
		// Exit presses are ignored here; the manager handles that path through OnExitCall and the
		// popup Animator.
		if (type != MainMenuSelectables.Exit)
		{
			switch (this.menuType)
			{
			case MenuType.SubMenuSingleplayer:
				this.subMenuSingleplayerItems[_index].Select();
				break;
			case MenuType.SubMenuLocalMultiplayer:
				this.subMenuLocalMultiplayerItems[_index].Select();
				break;
			case MenuType.SubMenuPratice:
				this.subMenuPraticeItems[_index].Select();
				break;
			case MenuType.Main:
				this.mainMenuItems[_index].Select();
				break;
			}
			this._exitSubMenu = false;
		}
	}

	public void OnEnterScreen(int _index, MainMenuSelectables[] _list)
	{
		// When coming back from a submenu, the parent main item is forced highlighted and the
		// submenu cursor restarts at 0.
		if (this.menuType != MenuType.Main)
		{
			this.mainMenuItems[this.lastIndex].ForcedHighlighted();
			this.subMenuLastIndex = 0;
		}
		this.menuType = MenuType.Main;
		for (int i = 0; i < _list.Length; i++)
		{
			this.mainMenuItems[i].Highlight(false);
		}
		for (int j = 0; j < this.mainMenuItems.Length; j++)
		{
			this.mainMenuItems[j].Highlight(false);
		}
		// Every item is reset first, and then only lastIndex is highlighted, so exactly one main
		// entry looks selected whatever state the items held.
		this.mainMenuItems[this.lastIndex].Highlight(true);
		// After OnExitScreen has played a stillopen trigger, the submenu panel is already showing,
		// so the open trigger is skipped.
		if (!this._exitSubMenu)
		{
			if (_list[_index] == MainMenuSelectables.SinglePlayer)
			{
				this.submenusanim.SetTrigger(this.a_singleopen);
			}
			else if (_list[_index] == MainMenuSelectables.LocalMultiplayer)
			{
				this.submenusanim.SetTrigger(this.a_multiopen);
			}
			else if (_list[_index] == MainMenuSelectables.GutsWarmUp)
			{
				this.submenusanim.SetTrigger(this.a_practiceopen);
			}
			this._exitSubMenu = false;
		}
	}

	public void OnExitScreen(int _index, MainMenuSelectables[] _list)
	{
		// In Main mode nothing happens. In a submenu the entry is unhighlighted, and the stillopen
		// trigger keeps its panel visible while focus returns to the main row.
		switch (this.menuType)
		{
		case MenuType.SubMenuSingleplayer:
			this.subMenuSingleplayerItems[_index].Highlight(false);
			this.submenusanim.SetTrigger(this.a_singlestillopen);
			this._exitSubMenu = true;
			break;
		case MenuType.SubMenuLocalMultiplayer:
			this.subMenuLocalMultiplayerItems[_index].Highlight(false);
			this.submenusanim.SetTrigger(this.a_multistillopen);
			this._exitSubMenu = true;
			break;
		case MenuType.SubMenuPratice:
			this.subMenuPraticeItems[_index].Highlight(false);
			this.submenusanim.SetTrigger(this.a_practicestillopen);
			this._exitSubMenu = true;
			break;
		}
	}

	private void OnDisable()
	{
		// Clearing the flag means the next time the screen is enabled, OnEnterScreen plays the
		// submenu open animation again.
		this._exitSubMenu = false;
	}

	private void OnDestroy()
	{
		// Each handler is removed with a new delegate built from the same target and method.
		// Delegate removal matches on those, so the manager no longer calls into this destroyed
		// component.
		if (this.mainMenuManager != null)
		{
			this.mainMenuManager.OnChangeSelected -= new MainMenuManager.MainMenuInputEvents(this.OnChangeSelected);
			this.mainMenuManager.OnSelectButton -= new MainMenuManager.MainMenuInputSelectedEvents(this.OnSelectButton);
			this.mainMenuManager.OnEnterScreen -= new MainMenuManager.MainMenuInputEvents(this.OnEnterScreen);
			this.mainMenuManager.OnExitScreen -= new MainMenuManager.MainMenuInputEvents(this.OnExitScreen);
			this.mainMenuManager.OnEnterSubMenu -= new MainMenuManager.SubMenuInputEvents(this.MainMenuManager_OnEnterSubMenu);
			this.mainMenuManager.OnCloseAllSubMenus -= new MainMenuManager.ExitPopupHandler(this.MainMenuManager_OnCloseAllSubMenus);
			this.mainMenuManager.OnClosePopupCall -= new MainMenuManager.ExitPopupHandler(this.mainMenuManager_OnClosePopupCall);
			this.mainMenuManager.OnExitCall -= new MainMenuManager.ExitPopupHandler(this.mainMenuManager_OnExitCall);
		}
		else
		{
			print("No Manager in UI_MainMenuScreen");
		}
	}
}

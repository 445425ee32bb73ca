/*
 * Builds scenes in code as object hierarchies, with the game's components added and their fields
 * set by hand. Build tries the gameplay builder first, then the menu; any other name returns
 * false. Obj and Label are the shared primitives for every builder. BuildMenu creates the
 * persistent FlowControl object, then the UI root with GeneralManager, each screen and the font
 * set, and stores each screen in its GeneralManager field.
 */
using System;
using Google2u;
using UnityEngine;

/// <summary>
/// The scenes, built as the editor would hold them: objects with the game's components, their
/// inspector fields set. A scene that has no code here (the extras) loads empty.
/// </summary>
public static partial class Scenes
{
	public const string menu = "Menu";

	public static bool Build(string scene)
	{
		// Gameplay scenes are tried first, so a name that BuildGameplay accepts never reaches the
		// menu comparison.
		if (BuildGameplay(scene)) return true;
		if (scene == menu)
		{
			BuildMenu();
			return true;
		}
		return false;
	}

	public static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		// Passing false keeps the new object's local position, rotation and scale rather than
		// adjusting them to preserve world values. A null parent leaves the object at the scene
		// root.
		go.transform.SetParent(parent, false);
		// The active flag is set before any component is added, so components on an inactive
		// object get no Awake or OnEnable until that object is activated.
		go.SetActive(active);
		return go;
	}

	/// <summary>A label with the text that the scene gives it (the table's text for the key).</summary>
	public static UILabel Label(string name, Transform parent, string key = null)
	{
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		// With no key the label keeps the text UILabel starts with; with a key, poPO supplies that
		// row's _TEXT.
		if (key != null)
		{
			label.text = poPO.Instance.GetRow(key)._TEXT;
		}
		return label;
	}

	/// <summary>The object that lives through every scene: FlowControl and what it carries.</summary>
	static void BuildPersistent()
	{
		// This is a root object apart from UI Root, and BuildMenu builds it first so these
		// components exist before any screen is created.
		GameObject flow = Obj("FlowControl");
		flow.AddComponent<FlowControl>();
		flow.AddComponent<GutsPlayerManager>();
		flow.AddComponent<MatchmakingController>();
		flow.AddComponent<GutsAnalytics>();
	}

	/// <summary>
	/// The defaults describe a plain single-player entry; only items that start a special mode
	/// override them. For example, StoryModeHardcore passes isNew true and
	/// SpecialModes.StoryHardcore.
	/// </summary>
	static UI_MainMenuItem MenuItem(MainMenuSelectables entry, Transform parent, string key, bool isNew = false, GameModeType mode = GameModeType.SinglePlayer_IA, SpecialModes special = SpecialModes.None)
	{
		GameObject go = Obj(entry.ToString(), parent);
		go.AddComponent<Animator>();
		UI_MainMenuItem item = go.AddComponent<UI_MainMenuItem>();
		item.isNew = isNew;
		item.gamemode = mode;
		item.special = special;
		if (key != null)
		{
			go.AddComponent<UILabel>().text = poPO.Instance.GetRow(key)._TEXT;
		}
		return item;
	}

	static void BuildMenu()
	{
		BuildPersistent();
		GameObject root = Obj("UI Root");
		GeneralManager gm = Obj("GeneralManager", root.transform).AddComponent<GeneralManager>();

		// The main menu: the manager's object is the screen that GeneralManager switches; the
		// panel with the entries is shown while it is enabled.
		GameObject startGameMenu = Obj("StartGameMenu", root.transform);
		GameObject mainMenuGO = Obj("MainMenu", root.transform);
		MainMenuManager mainMenu = mainMenuGO.AddComponent<MainMenuManager>();
		mainMenu.startGameMenuGO = startGameMenu;
		mainMenu.mainMenuSelectables = new[] { MainMenuSelectables.SinglePlayer, MainMenuSelectables.LocalMultiplayer, MainMenuSelectables.GutsWarmUp, MainMenuSelectables.Online, MainMenuSelectables.SpinOff, MainMenuSelectables.Vip, MainMenuSelectables.Options, MainMenuSelectables.HowToPlay, MainMenuSelectables.Wishlist, MainMenuSelectables.Exit };
		mainMenu.subMenuSingleMultiplayerSelectables = new[] { MainMenuSelectables.Story, MainMenuSelectables.StoryModeHardcore, MainMenuSelectables.SoloShow, MainMenuSelectables.GutsChallenges, MainMenuSelectables.OneHit, MainMenuSelectables.Chaos, MainMenuSelectables.HazardOnly, MainMenuSelectables.SuperPhysics };
		mainMenu.subMenuLocalMultiplayerSelectables = new[] { MainMenuSelectables.Versus, MainMenuSelectables.OneHit, MainMenuSelectables.Chaos, MainMenuSelectables.HazardOnly, MainMenuSelectables.SuperPhysics };
		mainMenu.subMenuPraticeSelectables = new[] { MainMenuSelectables.FreeTraining, MainMenuSelectables.Tutorial, MainMenuSelectables.AdvancedTutorial };
		mainMenu.mainMenuDescriptions = new string[0];
		gm.mainMenu = mainMenuGO;
		gm.charSelect = CharSelect(root.transform);

		UI_MainMenuScreen screen = startGameMenu.AddComponent<UI_MainMenuScreen>();
		GameObject entries = Obj("Entries", startGameMenu.transform);
		// Entry i pairs mainMenuSelectables[i] with mainKeys[i], so both need ten entries in the
		// same order. The null ninth key leaves the Wishlist item without a label.
		string[] mainKeys = { "btn_single", "btn_multi", "btn_warm", "btn_online", "btn_spin", "btn_vip", "btn_options", "btn_howtoplay", null, "btn_exit" };
		screen.mainMenuItems = new UI_MainMenuItem[mainKeys.Length];
		for (int i = 0; i < mainKeys.Length; i++)
		{
			screen.mainMenuItems[i] = MenuItem(mainMenu.mainMenuSelectables[i], entries.transform, mainKeys[i]);
		}

		GameObject subMenus = Obj("SubMenus", startGameMenu.transform);
		screen.submenusanim = subMenus.AddComponent<Animator>();
		Transform single = Obj("SinglePlayer", subMenus.transform).transform;
		// The order here must match subMenuSingleMultiplayerSelectables above. The same holds for
		// the local multiplayer and warm-up arrays below.
		screen.subMenuSingleplayerItems = new[]
		{
			MenuItem(MainMenuSelectables.Story, single, "btn_story"),
			MenuItem(MainMenuSelectables.StoryModeHardcore, single, "btn_hardcore", true, GameModeType.SinglePlayer_IA, SpecialModes.StoryHardcore),
			MenuItem(MainMenuSelectables.SoloShow, single, "btn_solo"),
			MenuItem(MainMenuSelectables.GutsChallenges, single, "title_challenge"),
			MenuItem(MainMenuSelectables.OneHit, single, "btn_1hit"),
			MenuItem(MainMenuSelectables.Chaos, single, "btn_fullchaos"),
			MenuItem(MainMenuSelectables.HazardOnly, single, "btn_hazardonly", true, GameModeType.SinglePlayer_IA, SpecialModes.HazardOnly),
			MenuItem(MainMenuSelectables.SuperPhysics, single, "btn_physics", true, GameModeType.SinglePlayer_IA, SpecialModes.SuperPhysics),
		};
		Transform local = Obj("LocalMultiplayer", subMenus.transform).transform;
		screen.subMenuLocalMultiplayerItems = new[]
		{
			MenuItem(MainMenuSelectables.Versus, local, "btn_local"),
			MenuItem(MainMenuSelectables.OneHit, local, "btn_1hit"),
			MenuItem(MainMenuSelectables.Chaos, local, "btn_fullchaos"),
			MenuItem(MainMenuSelectables.HazardOnly, local, "btn_hazardonly", true, GameModeType.Multiplayer_LocalVersus, SpecialModes.HazardOnly),
			MenuItem(MainMenuSelectables.SuperPhysics, local, "btn_physics", true, GameModeType.Multiplayer_LocalVersus, SpecialModes.SuperPhysics),
		};
		Transform practice = Obj("GutsWarmUp", subMenus.transform).transform;
		screen.subMenuPraticeItems = new[]
		{
			MenuItem(MainMenuSelectables.FreeTraining, practice, "btn_freetraining"),
			MenuItem(MainMenuSelectables.Tutorial, practice, "btn_tuto"),
			MenuItem(MainMenuSelectables.AdvancedTutorial, practice, "btn_tuto2"),
		};

		GameObject popupExit = Obj("PopupExit", startGameMenu.transform);
		screen.popupExitAnimator = popupExit.AddComponent<Animator>();

		// Stage select stores its own manager object in gm.stageSelect, unlike the builders below,
		// which return a screen for this method to store.
		BuildStageSelect(root.transform, gm);

		// Screens whose code is not in src: they only show their title.
		gm.howToPlay = Obj("HowToPlay", root.transform, false);
		Label("Title", gm.howToPlay.transform, "title_howtoplay");
		gm.warmupSubMenu = Obj("WarmupSubMenu", root.transform, false);
		Label("Title", gm.warmupSubMenu.transform, "title_warm");
		gm.menuSettings = BuildSettings(root.transform);
		gm.spinOffSelect = BuildSpinOff(root.transform);
		// Building the online menu also registers the host's room command and adds the online
		// match line to ScreenPrinter.extras. That line is added only once, even if the menu is
		// rebuilt.
		gm.onlineSubMenu = BuildOnline(root.transform);
		BuildMenuChrome(root.transform, gm, mainMenu);

		VersionChecker version = Obj("Version", root.transform).AddComponent<VersionChecker>();
		version.versionLabel = version.gameObject.AddComponent<UILabel>();

		GameObject fonts = Obj("Fonts", root.transform);
		UI_ChangeFont changeFont = fonts.AddComponent<UI_ChangeFont>();
		changeFont.referenceFont = Obj("ReferenceFont", fonts.transform).AddComponent<UIFont>();
		// Each font goes to the index of its language's numeric value, so the Languages values
		// must run from zero without gaps or the assignment goes out of range.
		changeFont.languageFonts = new UIFont[Enum.GetValues(typeof(Languages)).Length];
		foreach (Languages language in Enum.GetValues(typeof(Languages)))
		{
			changeFont.languageFonts[(int)language] = Obj(language + "Font", fonts.transform).AddComponent<UIFont>();
		}
		fonts.AddComponent<UI_ChangeFontStarter>().uiFont = changeFont;
	}
}

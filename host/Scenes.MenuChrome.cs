/*
 * Builds the menu chrome: a UI_MenuManager wired to the main menu, spin-off, character select and
 * stage select managers, then its footer, header, clock, titles, buttons, intro and loading
 * animation. The managers and sub-menus it reads come from GeneralManager's screens, so those must
 * already be built.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The sprite name is the object's name.
	/// </summary>
	static GameObject Sprite(string name, Transform parent, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		go.AddComponent<UISprite>().spriteName = name;
		return go;
	}

	/// <summary>
	/// The menu chrome around the screens: footer description, header with its titles and clock,
	/// back button, top buttons, the loading and intro animations.
	/// </summary>
	static void BuildMenuChrome(Transform root, GeneralManager gm, MainMenuManager mainMenu)
	{
		GameObject chrome = Obj("MenuChrome", root);
		UI_MenuManager menu = chrome.AddComponent<UI_MenuManager>();
		menu.mainmenumanager = mainMenu;
		// GetComponent returns null when the screen lacks the component, leaving that reference
		// empty.
		menu.spinoff = gm.spinOffSelect.GetComponent<SpinOffManager>();
		menu.charselectmanager = gm.charSelect.GetComponent<CharSelectManager>();
		menu.stageselectmanager = gm.stageSelect.GetComponent<StageSelectManager>();

		menu.descriptionContainer = Obj("Footer", chrome.transform, false);
		menu.descriptionLabel = Label("Description", menu.descriptionContainer.transform);

		GameObject header = Obj("Header", chrome.transform);
		menu.headerAnim = header.AddComponent<Animator>();
		menu.clockLabel = Label("Clock", header.transform);
		// The titles go under the char select and stage select sub-menus, so their menu objects
		// must already be set, as CharSelect does for both char select menus.
		menu.charSelectTitle = Label("Title", menu.charselectmanager.charSelectMenuGO.transform);
		menu.charStoryModeSelectTitle = Label("Title", menu.charselectmanager.storyCharSelectMenuGO.transform);
		menu.stageSelectTitle = Label("Title", menu.stageselectmanager.stageSelectMenuGO.transform);

		menu.backbtn = Sprite("BackButton", header.transform, false);
		menu.versusButtons = Sprite("VersusButtons", header.transform, false);
		menu.singleButtons = new[] { Sprite("SingleButtons", header.transform) };

		menu.intronAnim = Obj("Intro", chrome.transform).AddComponent<Animator>();
		menu.introObjs = new[] { Sprite("PressStart", menu.intronAnim.transform) };
		menu.fakeLoadingObj = Obj("FakeLoading", chrome.transform);
		menu.fakeLoadingAnim = menu.fakeLoadingObj.AddComponent<Animator>();
	}
}

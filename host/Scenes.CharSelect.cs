/*
 * Builds the character select screen: a character info manager holding the menu's character and
 * skin data, a video wall, and one screen object that carries both the view and its manager. The
 * screen holds two sub-menus, one for the other modes and one for story mode. Each sub-menu gets a
 * tile per entry of charSelectOrder plus stats panels, lock markers, a subtitle, a difficulty box
 * and skin containers, built by Tiles, Stats and Skin. The same charSelectOrder array feeds the
 * manager's selectables and the tile order, so tile i stands for selectable i.
 */
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// The selectable order for both menus; Tiles walks it by index, so reordering it reorders the
	/// tiles and the manager's selection together. Every entry, Random included, needs a matching
	/// info in the menu character data.
	/// </summary>
	static readonly Characters[] charSelectOrder = { Characters.Jack, Characters.Maromba, Characters.Svet, Characters.Miranda, Characters.Risa, Characters.Samuel, Characters.Shao, Characters.Ana, Characters.DBJudge, Characters.Random };

	/// <summary>
	/// Character select: the screen that GeneralManager opens (its view and its manager), with the
	/// tiles and panels of the other modes and of story mode; the character data; the video wall.
	/// </summary>
	static GameObject CharSelect(Transform root)
	{
		CharInfoManager charInfos = Obj("CharInfoManager", root).AddComponent<CharInfoManager>();
		// Tiles is given this array below, so it has to be filled before the menus are built.
		charInfos.characterInfos = CharactersData.MenuCharacterInfos();
		charInfos.skinsInfos = CharactersData.SkinsInfos();
		VideoController video = Obj("VideoWall", root).AddComponent<VideoController>();
		video.telaoAnim = video.gameObject.AddComponent<Animator>();

		// The view comes first: its Awake finds the manager and subscribes before the manager's
		// OnEnable sends the screen's first state.
		GameObject screen = Obj("CharSelect", root, false);
		UI_CharSelectScreen view = screen.AddComponent<UI_CharSelectScreen>();
		CharSelectManager manager = screen.AddComponent<CharSelectManager>();
		manager.videocontroller = video;
		manager.charSelectSelectables = charSelectOrder;
		// Story mode offers only these three difficulty levels, in this order.
		manager.storyModeDifficultySelectables = new[] { AIDifficultyLevel.Easy, AIDifficultyLevel.Normal, AIDifficultyLevel.Hard };
		manager.P1UIState = UIState.CharacterSelect;
		manager.P2UIState = UIState.CharacterSelect;
		manager.readyTimerMax = 1f;

		Transform modes = Obj("CharSelectMenu", screen.transform, false).transform;
		manager.charSelectMenuGO = modes.gameObject;
		view.charSelectinfoAnim = modes.gameObject.AddComponent<Animator>();
		// Each sub-menu gets its own tile set from the same data, so the two arrays hold different
		// objects in the same order.
		view.charSelectItems = Tiles(modes, charInfos.characterInfos);
		// Two stats panels here, one per player; the story menu below gets only P1's.
		view.charSelectStats = new[] { Stats("P1", modes), Stats("P2", modes) };
		view.p1lock = Obj("P1Lock", modes, false);
		view.p2lock = Obj("P2Lock", modes, false);
		view.p2pressstart = Obj("P2PressStart", modes);
		view.p2pressstart.AddComponent<UILabel>().text = "P2: START";
		view.charSelectTimer = Obj("Timer", modes, false);
		view.charTimerLabel = Label("Seconds", view.charSelectTimer.transform);
		view.subtitleContainer = Obj("Subtitle", modes);
		view.difficultyContainer = Obj("Difficulty", modes, false);
		view.difficultyLabel = Label("Level", view.difficultyContainer.transform);
		view.difficultyTable = view.difficultyContainer.AddComponent<UITable>();
		// Skin returns the container and hands the name label and colour component back through
		// out parameters, straight into the view's fields.
		view.p1SkinContainer = Skin("P1Skin", modes, out view.p1SkinLabel, out view.p1SkinColor);
		view.p2SkinContainer = Skin("P2Skin", modes, out view.p2SkinLabel, out view.p2SkinColor);

		Transform story = Obj("StoryCharSelectMenu", screen.transform, false).transform;
		manager.storyCharSelectMenuGO = story.gameObject;
		view.storyCharSelectinfoAnim = story.gameObject.AddComponent<Animator>();
		view.storyCharSelectItems = Tiles(story, charInfos.characterInfos);
		view.storyCharSelectStats = new[] { Stats("P1", story) };
		view.p1lockStory = Obj("P1Lock", story, false);
		view.subtitleContainerStoryMode = Obj("Subtitle", story);
		view.difficultyContainerStoryMode = Obj("Difficulty", story, false);
		view.difficultyLabelStoryMode = Label("Level", view.difficultyContainerStoryMode.transform);
		view.p1SkinContainerStoryMode = Skin("P1Skin", story, out view.p1SkinLabelStoryModel, out view.p1SkinColorStoryMode);
		return screen;
	}

	/// <summary>A tile per selectable, named and labelled after it, with the three player icons.</summary>
	static UI_CharSelectItem[] Tiles(Transform parent, GutsCharacterInfo[] infos)
	{
		// Sized by charSelectOrder, not by infos, so infos may hold more characters than get a
		// tile.
		UI_CharSelectItem[] items = new UI_CharSelectItem[charSelectOrder.Length];
		for (int i = 0; i < items.Length; i++)
		{
			// If no info has this ID, Find yields null and the next line throws, so every
			// selectable must have an entry.
			GutsCharacterInfo info = System.Array.Find(infos, c => c.characterID == charSelectOrder[i]);
			GameObject tile = Obj(info.characterName, parent);
			tile.AddComponent<Animator>();
			tile.AddComponent<UILabel>().text = info.characterName;
			items[i] = tile.AddComponent<UI_CharSelectItem>();
			GameObject icons = Obj("Icons", tile.transform);
			items[i].playerIconAnimator = icons.AddComponent<Animator>();
			string[] iconTexts = { "1P", "2P", "CPU" };
			for (int j = 0; j < iconTexts.Length; j++)
			{
				// Writes into playerIconObject by index without creating the array, so the item
				// must already have room for three entries, filled as 1P, 2P and CPU in that
				// order.
				items[i].playerIconObject[j] = Obj(iconTexts[j], icons.transform, false);
				items[i].playerIconObject[j].AddComponent<UILabel>().text = iconTexts[j];
			}
		}
		return items;
	}

	static UI_CharSelectStats Stats(string name, Transform parent)
	{
		UI_CharSelectStats stats = Obj(name + "Stats", parent).AddComponent<UI_CharSelectStats>();
		stats.nameLabel = Label(name + "Name", stats.transform);
		stats.multiplierLabel = Label(name + "Multiplier", stats.transform);
		stats.uPointSlotsLabel = Label(name + "UPointSlots", stats.transform);
		stats.uPointGainLabel = Label(name + "UPointGain", stats.transform);
		stats.uPointStartLabel = Label(name + "UPointStart", stats.transform);
		stats.storyModeCompleted = Obj("StoryModeCompleted", stats.transform, false);
		stats.storyModeCompleted.AddComponent<UILabel>().text = "✓";
		return stats;
	}

	static GameObject Skin(string name, Transform parent, out UILabel label, out UI_ColorChangeSupport color)
	{
		GameObject container = Obj(name, parent, false);
		label = Label(name + "Name", container.transform);
		color = container.AddComponent<UI_ColorChangeSupport>();
		return container;
	}
}

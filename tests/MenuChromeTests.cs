/*
 * Checks the shared menu chrome on UI_MenuManager as the menus change: intro, header, description
 * footer, screen titles, and the back and mode buttons. Animator bools and label texts are read
 * directly. Expected texts come from the poPO table by key through Text, so the facts hold for
 * whatever text that table holds.
 */
using Google2u;
using UnityEngine;
using Xunit;

public class MenuChromeTests
{
	static string Text(string key)
	{
		return poPO.Instance.GetRow(key)._TEXT;
	}

	[Fact]
	public void IntroFooterTitlesAndButtonsFollowTheMenus()
	{
		Game.Start();
		UI_MenuManager chrome = Game.Find<UI_MenuManager>();
		// Before any input, the fake loading is in its intro-menu state and FlowControl already
		// reports the intro as passed.
		Assert.True(chrome.fakeLoadingAnim.GetBool("IntroMenu"));
		Assert.True(FlowControl.Instance.introPassed);
		Game.Do("start");
		Assert.True(chrome.intronAnim.GetBool("started_pressed"));
		Assert.True(chrome.headerAnim.GetBool("interface_on"));
		Assert.Equal(Text("subt_single"), chrome.descriptionLabel.text);
		// After the three-second wait, the intro's showintro bool is set while the footer follows
		// the highlighted item.
		Game.Do("down", "wait 3");
		Assert.True(chrome.intronAnim.GetBool("showintro"));
		Assert.Equal(Text("subt_multi"), chrome.descriptionLabel.text);
		Assert.False(chrome.backbtn.activeSelf);

		// On local multiplayer's character select, the back and versus buttons show while the
		// single buttons and the footer are hidden.
		Game.Do("confirm", "confirm", "wait 1.5");
		Assert.Equal(Text("btn_local"), chrome.charSelectTitle.text);
		Assert.True(chrome.backbtn.activeSelf);
		Assert.True(chrome.versusButtons.activeSelf);
		Assert.False(chrome.singleButtons[0].activeSelf);
		Assert.False(chrome.descriptionContainer.activeSelf);

		Game.Do("cancel", "wait 1.5");
		Assert.False(chrome.versusButtons.activeSelf);
		// Extra ups do nothing at the top. Four downs then reach the spin-off item, and one down
		// inside it highlights full chaos.
		Game.Do("up", "up", "up", "down", "down", "down", "down", "confirm", "wait 1", "down");
		Assert.True(chrome.descriptionContainer.activeSelf);
		Assert.Equal(Text("subt_fullchaos"), chrome.descriptionLabel.text);
	}

	[Fact]
	public void HeaderTitleTakesTheSpecialModeBeforeTheGameMode()
	{
		Game.Start();
		UI_MenuManager chrome = Game.Find<UI_MenuManager>();
		Game.Do("start");
		// The modes are set directly and the screens opened through GeneralManager, without menu
		// input.
		FlowControl.Instance.gameMode = GameModeType.SinglePlayer_StoryMode;
		FlowControl.Instance.specialMode = SpecialModes.StoryHardcore;
		Game.Find<GeneralManager>().GoToCharSelect();
		Game.Do("wait 1");
		Assert.Equal(Text("btn_hardcore"), chrome.charStoryModeSelectTitle.text);
		Assert.True(chrome.backbtn.activeSelf);

		FlowControl.Instance.gameMode = GameModeType.SinglePlayer_Pratice;
		FlowControl.Instance.specialMode = SpecialModes.None;
		Game.Find<GeneralManager>().GoToStageSelect();
		Game.Do("wait 1");
		Assert.Equal(Text("btn_freetraining"), chrome.stageSelectTitle.text);
		// With the same game mode plus HazardOnly, the special mode's title replaces the
		// free-training one.
		FlowControl.Instance.specialMode = SpecialModes.HazardOnly;
		Game.Find<GeneralManager>().GoToStageSelect();
		Game.Do("wait 1");
		Assert.Equal(Text("btn_hazardonly"), chrome.stageSelectTitle.text);
	}

	[Fact]
	public void BackFromAFightTheMenuShowsItsHeaderAndHidesTheIntro()
	{
		Game.Start();
		Game.Do("start", "quick single", "quitfight");
		UI_MenuManager chrome = Game.Find<UI_MenuManager>();
		Assert.True(chrome.headerAnim.GetBool("interface_on"));
		Assert.False(chrome.introObjs[0].activeSelf);
	}
}

/*
 * Checks the settings screen reached by six downs from the main menu. It covers the three value
 * labels, the highlight, volume steps of 10 kept within 0 to 100, and the hazard-indicator toggle
 * that FlowControl reports. Option 0 is the music volume and option 2 is the indicator toggle.
 */
using UnityEngine;
using Xunit;

public class SettingsTests
{
	static UI_SettingsItem[] OpenSettings()
	{
		Game.Do("start", "down", "down", "down", "down", "down", "down", "confirm", "wait 1.2");
		return Game.Find<SettingsManager>().options;
	}

	static bool Highlighted(UI_SettingsItem item)
	{
		return item.GetComponent<Animator>().GetBool("Highlighted");
	}

	[Fact]
	public void OptionsShowTheirValuesMoveChangeAndCancelReturnsToTheMainMenu()
	{
		Game.Start();
		UI_SettingsItem[] options = OpenSettings();
		Assert.Equal(new[] { "100", "100", "Wł." }, System.Array.ConvertAll(options, o => o.valueLabel.text));
		Assert.Equal(Color.yellow, options[2].valueLabel.color);
		Assert.True(Highlighted(options[0]));
		// Down moves to option 1, and left lowers it by 10, from 100 to 90, with its slider at
		// 0.9; option 0 is unchanged.
		Game.Do("down", "left");
		Assert.False(Highlighted(options[0]));
		Assert.True(Highlighted(options[1]));
		Assert.Equal("90", options[1].valueLabel.text);
		Assert.Equal(0.9f, options[1].volumeSlider.value, 3);
		Assert.Equal("100", options[0].valueLabel.text);
		Assert.True(FlowControl.Instance.GetHazardIndicator());
		// Right on the toggle turns the indicators off and greys the label; left turns them back
		// on.
		Game.Do("down", "right");
		Assert.Equal("Wył.", options[2].valueLabel.text);
		Assert.Equal(Color.gray, options[2].valueLabel.color);
		Assert.False(FlowControl.Instance.GetHazardIndicator());
		Game.Do("left");
		Assert.Equal("Wł.", options[2].valueLabel.text);
		Assert.True(FlowControl.Instance.GetHazardIndicator());
		Game.Do("cancel", "wait 1");
		Assert.False(Game.Find<GeneralManager>().menuSettings.activeSelf);
		Assert.True(Game.Find<GeneralManager>().mainMenu.activeSelf);
	}

	[Fact]
	public void VolumesStayWithinZeroAndHundred()
	{
		Game.Start();
		UI_SettingsItem music = OpenSettings()[0];
		// Right at 100 leaves the value at 100.
		Game.Do("right");
		Assert.Equal("100", music.valueLabel.text);
		// Eleven lefts from 100: ten reach 0 and the eleventh must not go below it. The label, the
		// slider and the stored value all read 0.
		for (int i = 0; i < 11; i++)
		{
			Game.Do("left");
		}
		Assert.Equal("0", music.valueLabel.text);
		Assert.Equal(0f, music.volumeSlider.value);
		Assert.Equal(0, SettingsManager.GetValue(SettingsOption.MusicVolume));
	}
}

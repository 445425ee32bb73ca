using UnityEngine;

/// <summary>
/// A player's stats panel on character select: the character's name and its four ratings, and in
/// story mode whether story mode has been completed with it.
/// </summary>
public class UI_CharSelectStats : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel multiplierLabel;
	public UILabel uPointSlotsLabel;
	public UILabel uPointGainLabel;
	public UILabel uPointStartLabel;

	public GameObject storyModeCompleted;

	public void UpdateStats(string _name, Rating _multiplier, Rating _uPointSlots, Rating _uPointGain, Rating _uPointStart)
	{
		nameLabel.text = _name;
		multiplierLabel.text = _multiplier.ToString();
		uPointSlotsLabel.text = _uPointSlots.ToString();
		uPointGainLabel.text = _uPointGain.ToString();
		uPointStartLabel.text = _uPointStart.ToString();
	}

	/// <summary>
	/// Random has no stats of its own: every field shows a question mark.
	/// </summary>
	public void UpdateStatsRandom()
	{
		nameLabel.text = "?";
		multiplierLabel.text = "?";
		uPointSlotsLabel.text = "?";
		uPointGainLabel.text = "?";
		uPointStartLabel.text = "?";
	}

	/// <summary>
	/// The mark shows once story mode has been finished with this character (saved under
	/// "storyModeCompleted_" and the character).
	/// </summary>
	public void UpdateStoryModeCompletion(GutsCharacterInfo _charInfo)
	{
		storyModeCompleted.SetActive(PlayerPrefs.GetInt("storyModeCompleted_" + _charInfo.characterID, 0) == 1);
	}
}

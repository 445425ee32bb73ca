/*
 * Serializable data for one achievement: title, description, key, and fan and money gains.
 */
using UnityEngine;

[System.Serializable]
public class AchievementObject{

	public string title;
	public int gainFans;
	public int gainMoney;
	public string description;
	public string key;

}

/*
 * Shows one settings row: either a volume slider with its number, or an on/off text tinted by its
 * state.
 */
using UnityEngine;

public class UI_SettingsItem : UI_PauseItem {

	public SettingsOption settingOption;
	public UILabel valueLabel;
	public UISlider volumeSlider;

 	/// <summary>
 	/// The slider gets _value / 100, so 75 gives 0.75. The label is clamped to 0..100, so 150 shows
 	/// "100".
 	/// </summary>
 	public void ChangeValue(int _value){
		float _percentage = _value / 100.0f;
		if(_percentage > 100){
			_percentage = 100;
		}else if(_percentage < 0){
			_percentage = 0;
		}
		if(_value > 100){
			_value = 100;
		}else if(_value < 0){
			_value = 0;
		}
		volumeSlider.value = _percentage;
		valueLabel.text = _value.ToString();
	}

	public void ChangeValue(bool _value, string _str){
		if(_value){
			valueLabel.color = Color.yellow;
		}else{
			valueLabel.color = Color.gray;
		}
		valueLabel.text = _str;
	}
}

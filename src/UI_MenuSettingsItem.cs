/*
 * Controls one settings-menu entry: it passes highlight, press and reset requests to the Animator
 * on the same GameObject and shows the entry's current value in valueLabel.
 */
using UnityEngine;

public class UI_MenuSettingsItem : MonoBehaviour
{
	private Animator buttonAnimator;

	private int a_highlighted = Animator.StringToHash("Highlighted");

	private int a_Pressed = Animator.StringToHash("Pressed");

	private int a_normal = Animator.StringToHash("normal");

	public UILabel valueLabel;

	private void Awake()
	{
		// If no Animator is attached, every animation method simply does nothing instead of
		// throwing.
		buttonAnimator = GetComponent<Animator>();
	}

	public void Highlight(bool highlighted)
	{
		if (buttonAnimator != null)
		{
			buttonAnimator.SetBool(a_highlighted, highlighted);
		}
	}

	public void SetNormal()
	{
		if (buttonAnimator != null)
		{
			buttonAnimator.SetTrigger(a_normal);
		}
	}

	public void Select()
	{
		if (buttonAnimator != null)
		{
			buttonAnimator.SetTrigger(a_Pressed);
		}
	}

	public void ChangeValue(string _value)
	{
		if (valueLabel != null)
		{
			valueLabel.text = _value.ToString();
		}
	}
}

using UnityEngine;

/// <summary>
/// Gives one colour to the widgets under it (the skin panel: the colour sample and its name).
/// </summary>
public class UI_ColorChangeSupport : MonoBehaviour
{
	public Color color
	{
		set
		{
			foreach (UILabel label in GetComponentsInChildren<UILabel>())
			{
				label.color = value;
			}
		}
	}
}

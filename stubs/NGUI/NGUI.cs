// Stand-in for the NGUI widgets that the game's scripts use. Not NGUI itself: nothing is drawn;
// each widget keeps what it is given (text, colour, value, sprite, font) for the host to show.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	string labelText = string.Empty;

	Color labelColor = Color.white;

	public string text
	{
		get { return labelText; }
		set { labelText = value ?? string.Empty; }
	}

	public Color color
	{
		get { return labelColor; }
		set { labelColor = value; }
	}
}

public class UISlider : MonoBehaviour
{
	float sliderValue;

	/// <summary>Kept between 0 and 1, as NGUI does.</summary>
	public float value
	{
		get { return sliderValue; }
		set { sliderValue = Mathf.Clamp01(value); }
	}
}

public class UISprite : MonoBehaviour
{
	string sprite = string.Empty;

	public string spriteName
	{
		get { return sprite; }
		set { sprite = value ?? string.Empty; }
	}
}

/// <summary>There is nothing to lay out.</summary>
public class UITable : MonoBehaviour
{
	public void Reposition()
	{
	}
}

/// <summary>A font; a reference font draws with its replacement, so swapping that changes every label that uses it.</summary>
public class UIFont : MonoBehaviour
{
	public UIFont replacement;
}

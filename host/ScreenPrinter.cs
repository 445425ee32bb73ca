/*
 * Renders the loaded scene as text. Screen starts at each root object, Print recurses through
 * children with indentation, and Describe turns one object's UI components into its shown
 * fragment. A FlowControl line follows when FlowControl.Instance exists, then the output of each
 * registered extra. Printing a trigger resets it, so calling Screen changes animator state.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// What a player would see: every active object that shows something, indented by hierarchy: its
/// label's text (and colour when not white), slider, sprite, font, and the animator parameters
/// that the UI set (highlighted, pressed, locked, new...). Triggers are shown once, then taken, as
/// an animator controller takes them.
/// </summary>
public static class ScreenPrinter
{
	/// <summary>Extra lines that a scene adds (the fight's state, for one).</summary>
	public static readonly List<System.Func<string>> extras = new List<System.Func<string>>();

	public static string Screen()
	{
		StringBuilder text = new StringBuilder();
		text.Append("--- scene ").Append(SceneManager.GetActiveScene().name).AppendLine(" ---");
		// FindObjectsOfType returns only active objects. Only objects without a parent start a
		// walk; Print reaches the rest through their children.
		foreach (Transform t in Object.FindObjectsOfType<Transform>())
		{
			if (t.parent == null)
			{
				Print(t, 0, text);
			}
		}
		FlowControl flow = FlowControl.Instance;
		if (flow != null)
		{
			text.AppendFormat("FlowControl: mode={0} special={1} P1={2} P2={3} stage={4} hazards={5}", flow.gameMode, flow.specialMode, flow.selectedCharP1, flow.selectedCharP2, flow.selectedStage, flow.hazardLevel).AppendLine();
		}
		foreach (System.Func<string> extra in extras)
		{
			// Extras are appended as they are, so each must end its own line or return an empty
			// string, as the online match text does.
			text.Append(extra());
		}
		return text.ToString();
	}

	static void Print(Transform t, int depth, StringBuilder text)
	{
		GameObject go = t.gameObject;
		if (!go.activeInHierarchy)
		{
			return;
		}
		string shown = Describe(go);
		// An object that shows nothing is left out, but its children are still walked one level
		// deeper. For example, UI Root/StartGameMenu/Entries/SinglePlayer prints at depth 3,
		// indented by six spaces.
		if (shown.Length > 0)
		{
			text.Append(' ', 2 * depth).Append(go.name).Append(':').Append(shown).AppendLine();
		}
		foreach (Transform child in t)
		{
			Print(child, depth + 1, text);
		}
	}

	static string Describe(GameObject go)
	{
		StringBuilder shown = new StringBuilder();
		UILabel label = go.GetComponent<UILabel>();
		if (label != null && label.enabled && label.text.Length > 0)
		{
			shown.Append(" \"").Append(label.text).Append('"');
			if (label.color != Color.white)
			{
				shown.Append(" (").Append(ColorName(label.color)).Append(')');
			}
		}
		UISlider slider = go.GetComponent<UISlider>();
		if (slider != null)
		{
			// The value uses invariant culture with two decimals, so 0.5 prints as slider=0.50 on
			// any locale.
			shown.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, " slider={0:0.00}", slider.value);
		}
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null && sprite.spriteName.Length > 0)
		{
			shown.Append(" sprite=").Append(sprite.spriteName);
		}
		UIFont font = go.GetComponent<UIFont>();
		if (font != null && font.replacement != null)
		{
			shown.Append(" font=").Append(font.replacement.name);
		}
		Animator animator = go.GetComponent<Animator>();
		if (animator != null)
		{
			List<string> states = new List<string>();
			foreach (AnimatorControllerParameter parameter in animator.parameters)
			{
				if (parameter.type == AnimatorControllerParameterType.Int)
				{
					if (animator.GetInteger(parameter.nameHash) != 0)
					{
						states.Add(parameter.name + "=" + animator.GetInteger(parameter.nameHash));
					}
				}
				else if (animator.GetBool(parameter.nameHash))
				{
					states.Add(parameter.type == AnimatorControllerParameterType.Trigger ? parameter.name + "!" : parameter.name);
					if (parameter.type == AnimatorControllerParameterType.Trigger)
					{
						// A set trigger prints as name! and is reset here, so the next Screen call
						// shows it only if it has been set again.
						animator.ResetTrigger(parameter.nameHash);
					}
				}
			}
			if (states.Count > 0)
			{
				shown.Append(" [").Append(string.Join(", ", states)).Append(']');
			}
		}
		return shown.ToString();
	}

	static string ColorName(Color color)
	{
		// Only colours exactly equal to yellow or gray get a name; any other colour prints through
		// Color.ToString.
		if (color == Color.yellow)
		{
			return "yellow";
		}
		if (color == Color.gray)
		{
			return "gray";
		}
		return color.ToString();
	}
}

// Stand-in for the UFE fighting engine's input side: the input references that a fighter reads
// (two axes, the face buttons, bumpers and triggers) and the controller that answers for them, and
// the AI's controller. Not UFE itself; the engine's AI is not rebuilt: its controller moves no
// stick and presses nothing (the AI's guts choices are the game's, in ControlsScript).
using System.Collections.Generic;
using InControl;

public class InputReferences
{
	public InputControlType engineRelatedButton { get; set; }
	public float heldDown { get; set; }
	public InputType inputType = InputType.Button;
}

public abstract class AbstractInputController
{
	public InputReferences horizontalAxis = new InputReferences { inputType = InputType.HorizontalAxis, engineRelatedButton = InputControlType.DPadRight };
	public InputReferences verticalAxis = new InputReferences { inputType = InputType.VerticalAxis, engineRelatedButton = InputControlType.DPadUp };
	public List<InputReferences> inputReferences = new List<InputReferences>();

	protected AbstractInputController()
	{
		inputReferences.Add(horizontalAxis);
		inputReferences.Add(verticalAxis);
		foreach (InputControlType button in new[] { InputControlType.ActionX, InputControlType.ActionY, InputControlType.ActionA, InputControlType.ActionB, InputControlType.LeftBumper, InputControlType.RightBumper })
		{
			inputReferences.Add(new InputReferences { engineRelatedButton = button });
		}
		inputReferences.Add(new InputReferences { inputType = InputType.TriggerAxis, engineRelatedButton = InputControlType.LeftTrigger });
		inputReferences.Add(new InputReferences { inputType = InputType.TriggerAxis, engineRelatedButton = InputControlType.RightTrigger });
	}

	public abstract float GetAxisRaw(InputReferences inputReference);

	/// <summary>The controller decides what the flag selects.</summary>
	public abstract float GetAxisRaw(InputReferences inputReference, bool flag);

	public abstract bool GetButton(InputReferences inputReference);

	public abstract bool GetButtonDown(InputReferences inputReference);

	public abstract bool GetButtonUp(InputReferences inputReference);

	public abstract bool GetButtonDown(InputControlType button);
}

public class AIInputController : AbstractInputController
{
	public override float GetAxisRaw(InputReferences inputReference)
	{
		return 0f;
	}

	public override float GetAxisRaw(InputReferences inputReference, bool flag)
	{
		return 0f;
	}

	public override bool GetButton(InputReferences inputReference)
	{
		return false;
	}

	public override bool GetButtonDown(InputReferences inputReference)
	{
		return false;
	}

	public override bool GetButtonUp(InputReferences inputReference)
	{
		return false;
	}

	public override bool GetButtonDown(InputControlType button)
	{
		return false;
	}
}

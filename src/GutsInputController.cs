using InControl;
using UnityEngine;

/// <summary>
/// A fighter's input from its player's pad: the d-pad and left stick give the two axes, the face
/// buttons, bumpers and triggers give the buttons. Without a pad every input reads as released.
/// </summary>
public class GutsInputController : AbstractInputController
{
    public InputDevice Device { get; set; }

    float Value(InputControlType control)
    {
        return Device == null ? 0f : Device.GetControl(control).Value;
    }

    float Direction(InputControlType positivePad, InputControlType positiveStick, InputControlType negativePad, InputControlType negativeStick)
    {
        float positive = Mathf.Max(Value(positivePad), Value(positiveStick));
        float negative = Mathf.Max(Value(negativePad), Value(negativeStick));
        return positive - negative;
    }

    float Horizontal()
    {
        return Direction(InputControlType.DPadRight, InputControlType.LeftStickRight, InputControlType.DPadLeft, InputControlType.LeftStickLeft);
    }

    float Vertical()
    {
        return Direction(InputControlType.DPadUp, InputControlType.LeftStickUp, InputControlType.DPadDown, InputControlType.LeftStickDown);
    }

    public override float GetAxisRaw(InputReferences inputReference)
    {
        switch (inputReference.inputType)
        {
            case InputType.HorizontalAxis:
                return Horizontal();
            case InputType.VerticalAxis:
                return Vertical();
            default:
                return Value(inputReference.engineRelatedButton);
        }
    }

    /// <summary>
    /// The stick as a whole: the flag reads its horizontal direction, else its vertical one,
    /// whichever axis is given.
    /// </summary>
    public override float GetAxisRaw(InputReferences inputReference, bool horizontal)
    {
        return horizontal ? Horizontal() : Vertical();
    }

    public override bool GetButton(InputReferences inputReference)
    {
        return Device != null && Device.GetControl(inputReference.engineRelatedButton).IsPressed;
    }

    public override bool GetButtonDown(InputReferences inputReference)
    {
        return GetButtonDown(inputReference.engineRelatedButton);
    }

    public override bool GetButtonUp(InputReferences inputReference)
    {
        return Device != null && Device.GetControl(inputReference.engineRelatedButton).WasReleased;
    }

    public override bool GetButtonDown(InputControlType button)
    {
        return Device != null && Device.GetControl(button).WasPressed;
    }
}

/*
 * Wraps one InControl device as a player by building a GutsPlayerActions set bound to that device.
 * The d-pad and the left stick both drive four directions, and A, B, both bumpers and both
 * triggers each get their own action. Menus ask the player for navigation, confirm and cancel.
 * Navigation reports whether a direction is held, while confirm and cancel report only the frame
 * of the press.
 */
using InControl;

/// <summary>
/// A joined player: its pad and the actions bound to it. Confirm is A and cancel is B.
/// </summary>
public class GutsPlayer
{
    public InputDevice Device;
    public GutsPlayerActions Actions;

    public GutsPlayer(InputDevice _device)
    {
        Device = _device;
        Actions = new GutsPlayerActions();
        // Binding the set to this device means other pads do not drive this player's actions.
        Actions.Device = _device;
    }

    /// <summary>
    /// True while the direction is held; the menus' nav flags keep a held direction from repeating.
    /// </summary>
    public bool NavigationWasPressed(PlayerAction _action)
    {
        return _action.IsPressed;
    }

    public bool ConfirmWasPressed()
    {
        // WasPressed is true only on the frame the button goes down, so a held A confirms once.
        return Actions.ActionA.WasPressed;
    }

    public bool CancelWasPressed()
    {
        return Actions.ActionB.WasPressed;
    }
}

public class GutsPlayerActions : PlayerActionSet
{
    public PlayerAction Up;
    public PlayerAction Down;
    public PlayerAction Left;
    public PlayerAction Right;
    public PlayerAction ActionA;
    public PlayerAction ActionB;
    public PlayerAction LeftBumper;
    public PlayerAction RightBumper;
    public PlayerAction LeftTrigger;
    public PlayerAction RightTrigger;

    public GutsPlayerActions()
    {
        // Each direction gets two default bindings, the d-pad and the left stick, and either one
        // triggers it.
        Up = CreatePlayerAction("Up");
        Up.AddDefaultBinding(InputControlType.DPadUp);
        Up.AddDefaultBinding(InputControlType.LeftStickUp);
        Down = CreatePlayerAction("Down");
        Down.AddDefaultBinding(InputControlType.DPadDown);
        Down.AddDefaultBinding(InputControlType.LeftStickDown);
        Left = CreatePlayerAction("Left");
        Left.AddDefaultBinding(InputControlType.DPadLeft);
        Left.AddDefaultBinding(InputControlType.LeftStickLeft);
        Right = CreatePlayerAction("Right");
        Right.AddDefaultBinding(InputControlType.DPadRight);
        Right.AddDefaultBinding(InputControlType.LeftStickRight);
        // Buttons and triggers get one binding each.
        ActionA = CreatePlayerAction("ActionA");
        ActionA.AddDefaultBinding(InputControlType.ActionA);
        ActionB = CreatePlayerAction("ActionB");
        ActionB.AddDefaultBinding(InputControlType.ActionB);
        LeftBumper = CreatePlayerAction("LeftBumper");
        LeftBumper.AddDefaultBinding(InputControlType.LeftBumper);
        RightBumper = CreatePlayerAction("RightBumper");
        RightBumper.AddDefaultBinding(InputControlType.RightBumper);
        LeftTrigger = CreatePlayerAction("LeftTrigger");
        LeftTrigger.AddDefaultBinding(InputControlType.LeftTrigger);
        RightTrigger = CreatePlayerAction("RightTrigger");
        RightTrigger.AddDefaultBinding(InputControlType.RightTrigger);
    }
}

// Stand-in for the InControl input add-on: devices with their controls, player actions bound to
// them, and the manager that updates both once a step. Not InControl itself: written from what the
// game's scripts call. The host attaches one device per pad and sets the values that a player types.
using System.Collections.Generic;

namespace InControl
{
	public enum InputControlType
	{
		None,
		LeftStickUp,
		LeftStickDown,
		LeftStickLeft,
		LeftStickRight,
		DPadUp,
		DPadDown,
		DPadLeft,
		DPadRight,
		ActionA,
		ActionB,
		ActionX,
		ActionY,
		LeftBumper,
		RightBumper,
		LeftTrigger,
		RightTrigger,
		Start
	}

	/// <summary>One control of a device: the raw value is taken on the next InputManager.Update.</summary>
	public class InputControl
	{
		float raw;

		bool previous;

		public float Value { get; private set; }

		public bool IsPressed
		{
			get { return Value > 0.5f; }
		}

		public bool WasPressed { get; private set; }

		public bool WasReleased { get; private set; }

		public void SetValue(float value)
		{
			raw = value;
		}

		internal void Commit()
		{
			previous = IsPressed;
			Value = raw;
			WasPressed = IsPressed && !previous;
			WasReleased = !IsPressed && previous;
		}
	}

	public class InputDevice
	{
		readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();

		public string Name;

		public InputDevice(string name)
		{
			Name = name;
		}

		public InputControl GetControl(InputControlType controlType)
		{
			InputControl control;
			if (!controls.TryGetValue(controlType, out control))
			{
				control = new InputControl();
				controls[controlType] = control;
			}
			return control;
		}

		/// <summary>Start (or another command button) went down this step.</summary>
		public bool CommandWasPressed
		{
			get { return GetControl(InputControlType.Start).WasPressed; }
		}

		internal void Commit()
		{
			foreach (InputControl control in controls.Values)
			{
				control.Commit();
			}
		}
	}

	public static class InputManager
	{
		public static readonly List<InputDevice> Devices = new List<InputDevice>();

		internal static readonly List<PlayerActionSet> actionSets = new List<PlayerActionSet>();

		public static void AttachDevice(InputDevice device)
		{
			if (!Devices.Contains(device))
			{
				Devices.Add(device);
			}
		}

		/// <summary>Takes the devices' new values, then the player actions' (once a step, before the scripts run).</summary>
		public static void Update()
		{
			foreach (InputDevice device in Devices)
			{
				device.Commit();
			}
			foreach (PlayerActionSet set in actionSets.ToArray())
			{
				set.Commit();
			}
		}
	}

	/// <summary>An action bound to controls of its set's device; its value is the largest of theirs.</summary>
	public class PlayerAction
	{
		readonly List<InputControlType> bindings = new List<InputControlType>();

		readonly PlayerActionSet owner;

		bool previous;

		bool cleared;

		float value;

		bool wasPressed;

		public readonly string Name;

		public PlayerAction(string name, PlayerActionSet owner)
		{
			Name = name;
			this.owner = owner;
			owner.actions.Add(this);
		}

		public void AddDefaultBinding(InputControlType control)
		{
			bindings.Add(control);
		}

		public float Value
		{
			get { return cleared ? 0f : value; }
		}

		public bool IsPressed
		{
			get { return Value > 0.5f; }
		}

		public bool WasPressed
		{
			get { return !cleared && wasPressed; }
		}

		/// <summary>Reads as released until the next update; a held control does not count as a new press then.</summary>
		public void ClearInputState()
		{
			cleared = true;
		}

		internal void Commit()
		{
			previous = value > 0.5f;
			value = 0f;
			if (owner.Device != null)
			{
				foreach (InputControlType binding in bindings)
				{
					float controlValue = owner.Device.GetControl(binding).Value;
					if (controlValue > value)
					{
						value = controlValue;
					}
				}
			}
			wasPressed = value > 0.5f && !previous;
			cleared = false;
		}
	}

	public abstract class PlayerActionSet
	{
		internal readonly List<PlayerAction> actions = new List<PlayerAction>();

		public InputDevice Device;

		protected PlayerActionSet()
		{
			InputManager.actionSets.Add(this);
		}

		protected PlayerAction CreatePlayerAction(string name)
		{
			return new PlayerAction(name, this);
		}

		/// <summary>The set stops being updated.</summary>
		public void Destroy()
		{
			InputManager.actionSets.Remove(this);
		}

		internal void Commit()
		{
			foreach (PlayerAction action in actions)
			{
				action.Commit();
			}
		}
	}
}

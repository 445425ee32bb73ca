using UnityEngine;

/// <summary>
/// The fighter's visual part, which ControlsScript keeps a reference to.
/// </summary>
public class CharacterVisual : MonoBehaviour
{
}

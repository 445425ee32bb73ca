using UnityEngine;

/// <summary>
/// An object of the stage that a fighter can pick up and throw.
/// </summary>
public class UsableObject : MonoBehaviour
{
}

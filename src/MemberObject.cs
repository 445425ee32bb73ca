using UnityEngine;

/// <summary>
/// A severed limb as an object that a fighter can throw.
/// </summary>
public class MemberObject : MonoBehaviour
{
}

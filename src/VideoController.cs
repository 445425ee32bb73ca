using UnityEngine;

/// <summary>
/// The menu's video wall; its animator plays the wall's transitions.
/// </summary>
public class VideoController : MonoBehaviour
{
	public Animator telaoAnim;
}

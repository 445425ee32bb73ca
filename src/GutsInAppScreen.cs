/*
 * Drives a sold item's button through its locked, highlighted, no-money and unlocked looks by
 * setting Animator parameters and toggling the price label. Each public method first finds the
 * animator lazily and skips the animator or the label when either is missing, so the calls also
 * work on buttons without them.
 */
using UnityEngine;

/// <summary>
/// The look of an item sold in the game: its animator and the badge that shows its price while a
/// locked item is highlighted.
/// </summary>
public class GutsInAppScreen : MonoBehaviour
{
	public UILabel priceLabel;

	protected Animator buttonAnimator;

	/// <summary>
	/// Parameter names are hashed once per instance so each call sets them by id; they must match
	/// the button's Animator parameters.
	/// </summary>
	protected int a_highlighted = Animator.StringToHash("Highlighted");
	protected int a_selected = Animator.StringToHash("Selected");
	protected int a_Locked = Animator.StringToHash("Locked");
	protected int a_HighlightBlocked = Animator.StringToHash("HighlightBlocked");
	protected int a_NoCoins = Animator.StringToHash("NoCoins");
	protected int a_Unlocked = Animator.StringToHash("Unlocked");

	protected void FindAnimators()
	{
		if(buttonAnimator == null)
			buttonAnimator = GetComponentInChildren<Animator>();
	}

	public void HighlightBlocked(bool highlighted, string price)
	{
		FindAnimators();
		if(buttonAnimator != null)
		{
			buttonAnimator.SetBool(a_Locked, true);
			buttonAnimator.SetBool(a_HighlightBlocked, highlighted);
		}
		if(priceLabel != null)
		{
			priceLabel.text = price;
			priceLabel.gameObject.SetActive(highlighted);
		}
	}

	public void NoCoins()
	{
		FindAnimators();
		if(buttonAnimator != null)
			buttonAnimator.SetTrigger(a_NoCoins);
	}

	/// <summary>
	/// Clears both lock flags and sets highlighted, so the button shows as an open, highlighted
	/// item after the Unlocked trigger.
	/// </summary>
	public void UnlockedItem()
	{
		FindAnimators();
		if(buttonAnimator != null)
		{
			buttonAnimator.SetBool(a_Locked, false);
			buttonAnimator.SetBool(a_HighlightBlocked, false);
			buttonAnimator.SetBool(a_highlighted, true);
			buttonAnimator.SetTrigger(a_Unlocked);
		}
		if(priceLabel != null)
			priceLabel.gameObject.SetActive(false);
	}
}

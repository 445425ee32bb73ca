/*
 * Drives one character tile on the selection grid. Each player has a cursor icon in
 * playerIconObject, and the tile's Animator moves through highlight, press, normal and lock states
 * as the selection screen calls in. Icon slot 0 belongs to the first player and slot 1 to the
 * second. Slot 2 belongs to the computer, which takes over the second cursor in AI or unset game
 * modes. Every entry point fetches the Animator if it is missing, so a call made before Awake
 * still finds it. Once the tile is locked, Deselect has no effect.
 */
using UnityEngine;

public class UI_CharSelectItem : MonoBehaviour
{
	public Animator playerIconAnimator;
	public bool isLocked = false;

	/// <summary>
	/// Indexed by player number, with index 2 for the computer; Highlight for player 1 in AI mode
	/// reads index 2, so the array needs three entries there.
	/// </summary>
	public GameObject[] playerIconObject = new GameObject[3];
	private Animator itemAnimator;

	private int a_highlighted = Animator.StringToHash("Highlighted");
	private int a_pressed = Animator.StringToHash("Pressed");
	private int a_normal = Animator.StringToHash("Normal");

	private int a_lockanim = Animator.StringToHash("LockAction");
	private int a_islocked = Animator.StringToHash("Locked");
	private int a_Disabled = Animator.StringToHash("Disabled");

	private int a_p1Call = Animator.StringToHash("player1Call");
	private int a_p2Call = Animator.StringToHash("player2Call");
	private int a_CPUCall = Animator.StringToHash("CPUCall");


	private bool _isHighlighted;

    /// <summary>
    /// Set by OnBlock; once true, Deselect returns early, and nothing in this class clears it.
    /// </summary>
    private bool _blocked = false;


	void Awake()
	{
		itemAnimator = this.gameObject.GetComponent<Animator>();

	}

	void OnEnable()
	{
		if(itemAnimator == null)
		{
			itemAnimator = this.gameObject.GetComponent<Animator>();
		}
		itemAnimator.SetBool(a_highlighted , false);

	}

	/// <summary>
	/// player is 0 or 1 and also indexes playerIconObject; index only feeds the log lines.
	/// </summary>
	public void Highlight(int player, bool highlighted, int index)
	{
		print("Highlight " + highlighted);
		print("player " + player);
		print("index "  + index);

		_isHighlighted = highlighted;
		if(itemAnimator == null)
		{
			itemAnimator = this.gameObject.GetComponent<Animator>();
		}

		if(player == 1)
		{
			// In AI or unset mode the second cursor belongs to the computer, so it toggles icon
			// slot 2 and hides slot 1.
			if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_IA || FlowControl.instance.gameMode == GameModeType.None)
			{
				//player 3
				playerIconObject[2].SetActive(highlighted);
				if(playerIconObject[1].activeSelf)
					playerIconObject[1].SetActive(false);
			}
			else
			{
				// If the computer icon is showing, the second player's icon is hidden before this
				// player's own slot is set.
				if(playerIconObject.Length > 2)
				{
					if(playerIconObject[2].activeSelf)
					{
						playerIconObject[1].SetActive(false);
					}
				}
				playerIconObject[player].SetActive(highlighted);
			}
		}
		else
		{
			if(playerIconObject.Length > 2)
			{
				if(playerIconObject[2].activeSelf)
				{
					playerIconObject[1].SetActive(false);
				}
			}
			playerIconObject[player].SetActive(highlighted);
		}

		// The else pairs with the inner test: on highlight, player 0 fires player1Call and any
		// other player fires player2Call; nothing fires on unhighlight.
		if(highlighted)
			 if(player == 0)
				playerIconAnimator.SetTrigger(a_p1Call);
			else
				playerIconAnimator.SetTrigger(a_p2Call);

		if(itemAnimator != null)
		{
			if(highlighted)
			{
				// In story mode the second cursor never lights the tile.
				if(FlowControl.instance.gameMode == GameModeType.SinglePlayer_StoryMode && player == 1)
                {
                    itemAnimator.SetBool(a_highlighted , false);
                }
                else
                {
                    // A locked tile plays its disabled animation instead of the highlight.
                    if(isLocked)
    				{
    					itemAnimator.SetBool(a_highlighted , false);
    					itemAnimator.SetBool(a_islocked , false);
    					itemAnimator.SetTrigger(a_Disabled);
    				}
    				else
    					itemAnimator.SetBool(a_highlighted , true);
                }

			}
			else
			{
				// In versus and online modes another player's icon may still sit on this tile;
				// while any icon is active the tile stays lit.
				bool _iconShown = false;
				if(FlowControl.instance.gameMode == GameModeType.Multiplayer_LocalVersus ||FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineNormal || FlowControl.instance.gameMode == GameModeType.Multiplayer_OnlineRanked)
				{
					for (int i = 0; i < playerIconObject.Length; i++) 
					{
						if(playerIconObject[i].activeSelf)
						{
							_iconShown = true;
							break;
						}
					}
				}

				if(!_iconShown)
				{
					// A locked tile goes back to its lock state rather than to a plain
					// unhighlighted one.
					if(isLocked)
						OnBlock();
					else
						itemAnimator.SetBool(a_highlighted , false);
				}
			}
		}
	}

	public void Select(int player)
	{
		if(itemAnimator == null)
		{
			itemAnimator = this.gameObject.GetComponent<Animator>();
		}

		if(itemAnimator != null)
		{
			itemAnimator.SetTrigger(a_pressed);
		}
	}

	/// <summary>
	/// Hides every cursor icon; the Animator state is left untouched.
	/// </summary>
	public void Reset()
	{
		for (int i = 0; i < playerIconObject.Length; i++) 
		{
			playerIconObject[i].SetActive(false);
		}
	}

	public void Deselect(int player)
	{
        if (_blocked)
            return;

		if(itemAnimator == null)
		{
			itemAnimator = this.gameObject.GetComponent<Animator>();
		}

		if(itemAnimator != null)
		{
			itemAnimator.SetTrigger(a_normal);
		}
	}


	/// <summary>
	/// _index is ignored. The lock applies after 0.1 seconds through a string-based Invoke, so
	/// OnBlock must keep its name.
	/// </summary>
	public void BlockChar(int _index)
	{
		Invoke("OnBlock" , 0.1f);
	}

	void OnBlock()
	{
		if(itemAnimator == null)
		{
			itemAnimator = this.gameObject.GetComponent<Animator>();
		}

		if(itemAnimator != null)
		{
			itemAnimator.SetBool(a_islocked , true);
			itemAnimator.SetTrigger(a_lockanim);
            // _blocked is set only when an Animator was found.
            _blocked = true;
		}
	}
}

/*
 * Drives one main-menu button through its Animator and label. The screen calls these methods, and
 * the "New" badge state is shared with FlowControl. CheckIsNew must run before Highlight, because
 * it builds the id that Highlight reports back to FlowControl.
 */
using UnityEngine;

public class UI_MainMenuItem : MonoBehaviour
{
	private Animator itemAnimator;

	/// <summary>
	/// Parameter names are hashed once per instance, so each SetBool or SetTrigger call skips the
	/// string lookup.
	/// </summary>
	private int a_highlighted = Animator.StringToHash("Highlighted");

	private int a_pressed = Animator.StringToHash("Pressed");

	private int a_ForcedHighlighted = Animator.StringToHash("ForcedHighlighted");

	private int a_lockanim = Animator.StringToHash("LockAction");

	private int a_islocked = Animator.StringToHash("Locked");

	private int a_Normal = Animator.StringToHash("Normal");

	private int a_New = Animator.StringToHash("New");

	private UILabel contentLabel;

	public GameModeType gamemode = GameModeType.SinglePlayer_IA;

	public bool isNew;

	public SpecialModes special;

	public GameObject isNewObj;

	/// <summary>
	/// Built by CheckIsNew from gamemode and special, then passed to FlowControl when the badge is
	/// cleared.
	/// </summary>
	private string idIsNew = string.Empty;

	private LanguageManager lang;

	/// <summary>
	/// Caches components here, but the fields are only filled when still null, so a value set
	/// earlier by SetIsNew or SetContentName is kept.
	/// </summary>
	private void Awake()
	{
		if (this.itemAnimator == null)
		{
			this.itemAnimator = base.GetComponent<Animator>();
		}
		if (this.contentLabel == null)
		{
			this.contentLabel = base.GetComponentInChildren<UILabel>();
		}
	}

	/// <summary>
	/// Each time the item is shown, the New or Normal animator state is reapplied while isNew is
	/// still set.
	/// </summary>
	private void OnEnable()
	{
		if (this.isNew)
		{
			this.DelayedCheck();
		}
	}

	/// <summary>
	/// Hides the badge object on disable so a stale badge is not visible when the item is shown
	/// again.
	/// </summary>
	private void OnDisable()
	{
		if (this.isNewObj != null && this.isNewObj.activeSelf)
		{
			this.isNewObj.SetActive(false);
		}
	}

	/// <summary>
	/// Fires the New trigger when FlowControl's GetIsNewGameMode returns false for this mode pair;
	/// otherwise sets the Normal bool.
	/// </summary>
	private void DelayedCheck()
	{
		if (this.isNew && !Singleton<FlowControl>.instance.GetIsNewGameMode(this.gamemode, this.special))
		{
			this.SetIsNew();
		}
		else
		{
			this.Normal();
		}
	}

	/// <summary>
	/// Example: SinglePlayer_IA with HazardOnly gives "newgamemode_singlePlayer_HazardOnly". Any
	/// other gamemode or special value appends nothing for that part.
	/// </summary>
	public void CheckIsNew()
	{
		if (this.isNew)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("newgamemode");
			switch (this.gamemode)
			{
			case GameModeType.SinglePlayer_IA:
				stringBuilder.Append("_singlePlayer");
				break;
			case GameModeType.Multiplayer_LocalVersus:
				stringBuilder.Append("_multiPlayer");
				break;
			}
			switch (this.special)
			{
			case SpecialModes.HazardOnly:
				stringBuilder.Append("_HazardOnly");
				break;
			case SpecialModes.SuperPhysics:
				stringBuilder.Append("_SuperPhysics");
				break;
			case SpecialModes.StoryHardcore:
				stringBuilder.Append("_StoryHardcore");
				break;
			}
			this.idIsNew = stringBuilder.ToString();
			if (!Singleton<FlowControl>.instance.GetIsNewGameMode(this.gamemode, this.special))
			{
				this.SetIsNew();
			}
			else
			{
				// Clearing isNew here keeps Highlight from reporting this mode again and stops the
				// screen from counting this item as new.
				this.isNew = false;
			}
		}
	}

	/// <summary>
	/// The language manager is created lazily on first use. The label lookup is skipped for
	/// Wishlist.
	/// </summary>
	public void SetContentName(MainMenuSelectables _menu)
	{
		if (this.lang == null)
		{
			this.lang = new LanguageManager();
		}
		if (this.contentLabel == null && _menu != MainMenuSelectables.Wishlist)
		{
			this.contentLabel = base.GetComponentInChildren<UILabel>();
		}
		string captionKey;
		switch (_menu)
		{
		case MainMenuSelectables.Online:
			captionKey = "btn_online";
			break;
		case MainMenuSelectables.Versus:
			captionKey = "btn_local";
			break;
		case MainMenuSelectables.Story:
			captionKey = "btn_story";
			break;
		case MainMenuSelectables.GutsWarmUp:
			captionKey = "btn_warm";
			break;
		case MainMenuSelectables.Vip:
			captionKey = "btn_vip";
			break;
		case MainMenuSelectables.SoloShow:
			captionKey = "btn_solo";
			break;
		case MainMenuSelectables.Exit:
			captionKey = "btn_exit";
			break;
		case MainMenuSelectables.Options:
			captionKey = "btn_options";
			break;
		case MainMenuSelectables.SpinOff:
			captionKey = "btn_spin";
			break;
		case MainMenuSelectables.HowToPlay:
			captionKey = "btn_howtoplay";
			break;
		case MainMenuSelectables.Tutorial:
			captionKey = "btn_tuto";
			break;
		// Values without a key leave the label text unchanged, because of the IsNullOrEmpty check
		// below.
		default:
			captionKey = string.Empty;
			break;
		}
		if (this.contentLabel != null && !string.IsNullOrEmpty(captionKey))
		{
			this.contentLabel.text = this.lang.UIGetRow(captionKey)._TEXT;
		}
	}

	/// <summary>
	/// Looks the Animator up again in case this runs before Awake, for example when the screen
	/// calls it during its own Awake or Start.
	/// </summary>
	public void SetIsNew()
	{
		if (this.itemAnimator == null)
		{
			this.itemAnimator = base.GetComponent<Animator>();
		}
		if (this.itemAnimator != null)
		{
			this.DelayOpenNew();
		}
	}

	private void DelayOpenNew()
	{
		this.itemAnimator.SetTrigger(this.a_New);
	}

	public void Highlight(bool highlighted)
	{
		if (this.itemAnimator != null)
		{
			this.itemAnimator.SetBool(this.a_highlighted, highlighted);
		}
		// The first highlight of a new item clears the flag and reports the stored id to
		// FlowControl with true, so later highlights do nothing here.
		if (highlighted && this.isNew)
		{
			this.isNew = false;
			Singleton<FlowControl>.instance.SetIsNewGameMode(this.idIsNew, true, this.gamemode, this.special);
		}
	}

	public void Normal()
	{
		if (this.itemAnimator != null)
		{
			this.itemAnimator.SetBool(this.a_Normal, true);
		}
	}

	public void Select()
	{
		if (this.itemAnimator != null)
		{
			// ForcedHighlighted is cleared before Pressed is set, so the two bools are never both
			// true after a select.
			this.itemAnimator.SetBool(this.a_ForcedHighlighted, false);
			this.itemAnimator.SetBool(this.a_pressed, true);
		}
	}

	public void ForcedHighlighted()
	{
		if (this.itemAnimator != null)
		{
			this.itemAnimator.SetBool(this.a_ForcedHighlighted, true);
		}
	}

	public void Block()
	{
		if (this.itemAnimator != null)
		{
			// The Locked bool holds the locked state, while the LockAction trigger plays the lock
			// animation once.
			this.itemAnimator.SetBool(this.a_islocked, true);
			this.itemAnimator.SetTrigger(this.a_lockanim);
		}
	}
}

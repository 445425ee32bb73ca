/*
 * Wraps one stage-select button's Animator, using precomputed parameter hashes to highlight it,
 * play a press, or switch its locked state.
 */
using UnityEngine;

public class UI_StageSelectItem : MonoBehaviour {

	Animator buttonAnimator;
	public bool isLocked;
	
	private int a_highlighted = Animator.StringToHash("Highlighted");
	private int a_pressed = Animator.StringToHash("Pressed");
    private int a_Locked = Animator.StringToHash("Locked");
    private int a_LockAction = Animator.StringToHash("LockAction");
	private int a_Disabled = Animator.StringToHash("Disabled");
	
	// Use this for initialization
	void Start () {
		// This is set only in Start, so the public methods need Start to have run first.
		buttonAnimator = this.gameObject.GetComponent<Animator>();
	}

	public void Highlight (bool highlighted){
		if (highlighted){
			buttonAnimator.SetBool(a_highlighted, true);
		}else{
			buttonAnimator.SetBool(a_highlighted, false);
		}
	}
	
	public void Select (){      
		buttonAnimator.SetTrigger(a_pressed);
	}

	public void Lock (bool _isLocked){
        // The Locked bool is set before the LockAction trigger fires, so the transition sees the
        // new state.
        buttonAnimator.SetBool(a_Locked, _isLocked);
        buttonAnimator.SetTrigger(a_LockAction);
	}

}

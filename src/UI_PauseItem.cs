using UnityEngine;

/// <summary>
/// An entry of the pause and settings lists; its Animator shows the highlight.
/// </summary>
public class UI_PauseItem : MonoBehaviour {

	protected Animator itemAnimator;

	private int a_highlighted = Animator.StringToHash("Highlighted");

	void Awake(){
		itemAnimator = GetComponent<Animator>();
	}

	public void Highlight(bool highlighted){
		itemAnimator.SetBool(a_highlighted, highlighted);
	}
}

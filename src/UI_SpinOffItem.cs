/*
 * Drives a spin-off button's animator. Highlight clears the blocked and locked flags before
 * setting the highlight, and Select sets the selected flag. Both first re-find the animators and
 * enable them.
 */
using UnityEngine;
using DG.Tweening;

public class UI_SpinOffItem : GutsInAppScreen {

	
	public void Highlight(bool highlighted){

        FindAnimators();
		if(buttonAnimator != null){
			buttonAnimator.enabled = true;
            buttonAnimator.SetBool(a_HighlightBlocked, false);
            buttonAnimator.SetBool(a_Locked, false);
            buttonAnimator.SetBool(a_highlighted, highlighted);
        }
	}
	
	public void Select(){

        FindAnimators();

		if (buttonAnimator != null){
            buttonAnimator.enabled = true; 
            buttonAnimator.SetBool(a_selected, true);	
        }
	}

}

/*
 * Mirrors SpinOffManager events onto the spin-off buttons. Items the manager marks locked get a
 * locked look with a price, and other items get a plain highlight. Awake subscribes nine handlers
 * and builds one price string per button, and OnDestroy removes the handlers. lastIndex holds the
 * button highlighted last, so each selection change can first turn it off with the look that
 * matches its locked state.
 */
using UnityEngine;

public class UI_SpinOffScreen : MonoBehaviour {


	[Header("Selectables")]
	public UI_SpinOffItem[] spinOffItems;
    SpinOffManager spinOffManager;
    string[] inappPrices;
	int lastIndex;


	// Use this for initialization
	void Awake () {
        spinOffManager = FindObjectOfType<SpinOffManager>();

        if (spinOffManager != null)
        {
            spinOffManager.OnChangeSelected += OnChangeSelected;
            spinOffManager.OnChangeSelectedLocked += SpinOffManager_OnChangeSelectedLocked;
            spinOffManager.OnSelectButton += OnSelectButton;
            spinOffManager.OnEnterScreen += OnEnterScreen;
            spinOffManager.OnEnterScreenLocked += SpinOffManager_OnEnterScreenLocked;
            spinOffManager.OnExitScreen += OnExitScreen;
            spinOffManager.OnExitScreenLocked += SpinOffManager_OnExitScreenLocked;
            spinOffManager.OnBuy += SpinOffManager_OnBuy;
            spinOffManager.OnBuyFailed += SpinOffManager_OnBuyFailed;
        }
        else
        {
            print("No Manager in UI_SpinOffScreen");
        }

        // There is one price per button, and every slot reads the same price-table row, keyed by
        // InAppPurchaseItems.gamemode.
        inappPrices = new string[spinOffItems.Length];
        for (int i = 0; i < inappPrices.Length; i++)
        {
            print(Google2u.Prices.Instance.GetRow(InAppPurchaseItems.gamemode.ToString())._STARTPRICE);
            inappPrices[i] = Google2u.Prices.Instance.GetRow(InAppPurchaseItems.gamemode.ToString())._STARTPRICE;
        }
	}

    /// <summary>
    /// Leaving from a locked item drops its blocked highlight and resets lastIndex to 0 for the
    /// next visit.
    /// </summary>
    private void SpinOffManager_OnExitScreenLocked(int navigationIndex)
    {
        spinOffItems[navigationIndex].HighlightBlocked(false, inappPrices[navigationIndex]);
        lastIndex = 0;
    }

    /// <summary>
    /// lastIndex is not set here, so it stays at 0 from startup or from the last exit.
    /// </summary>
    private void SpinOffManager_OnEnterScreenLocked(int navigationIndex)
    {
        spinOffItems[navigationIndex].HighlightBlocked(true, inappPrices[navigationIndex]);
    }

    private void SpinOffManager_OnChangeSelectedLocked(int navigationIndex)
    {
        // inappItems and spinOffItems share indices. The previous item's lock state picks which
        // animation turns it off, and the new item always gets the blocked highlight with its
        // price.
        if (spinOffManager.inappItems[lastIndex].isLocked)
        {
            spinOffItems[lastIndex].HighlightBlocked(false, inappPrices[lastIndex]);
            spinOffItems[navigationIndex].HighlightBlocked(true, inappPrices[navigationIndex]);
        }
        else
        {
            spinOffItems[lastIndex].Highlight(false);
            spinOffItems[navigationIndex].HighlightBlocked(true, inappPrices[navigationIndex]);
        }
        lastIndex = navigationIndex;
    }

    private void SpinOffManager_OnBuyFailed(int navigationIndex)
    {
        spinOffItems[navigationIndex].NoCoins();
    }

    private void SpinOffManager_OnBuy(int navigationIndex)
    {
        spinOffItems[navigationIndex].UnlockedItem();
    }

    public void OnChangeSelected (int _index){

        // Works like the locked variant, except that the new item gets a plain highlight.
        if (spinOffManager.inappItems[lastIndex].isLocked)
        {
            spinOffItems[lastIndex].HighlightBlocked(false, inappPrices[lastIndex]);
            spinOffItems[_index].Highlight(true);
        }
        else
        {
            spinOffItems[lastIndex].Highlight(false);
            spinOffItems[_index].Highlight(true);
        }
        lastIndex = _index;
    }
    
    public void OnSelectButton (int _index){
        spinOffItems[_index].Select();
    }
    
    public void OnEnterScreen (int _index){  
        spinOffItems[_index].Highlight(true);
    }
    
    /// <summary>
    /// Resets lastIndex so the next visit starts from item 0.
    /// </summary>
    public void OnExitScreen (int _index){
        spinOffItems[_index].Highlight(false);
        lastIndex = 0;
    }
    
    /// <summary>
    /// Unsubscribes only when Awake found a manager.
    /// </summary>
    void OnDestroy(){
		if(spinOffManager != null){
			spinOffManager.OnChangeSelected -= OnChangeSelected;
            spinOffManager.OnChangeSelectedLocked -= SpinOffManager_OnChangeSelectedLocked;
            spinOffManager.OnSelectButton -= OnSelectButton;
			spinOffManager.OnEnterScreen -= OnEnterScreen;
            spinOffManager.OnEnterScreenLocked -= SpinOffManager_OnEnterScreenLocked;
			spinOffManager.OnExitScreen -= OnExitScreen;
            spinOffManager.OnExitScreenLocked -= SpinOffManager_OnExitScreenLocked;
            spinOffManager.OnBuy -= SpinOffManager_OnBuy;
            spinOffManager.OnBuyFailed -= SpinOffManager_OnBuyFailed;
        }else{
			print("No Manager in UI_MainMenuScreen");
		}
	}

}

/*
 * Checks the spin-off screen: the highlight and price display, buying a locked mode with
 * FlowControl.money, the saved unlock, starting an owned mode as local versus, and the navigation
 * limits. Open is the shared setup. It starts a fresh game, sets the money, and subscribes to
 * SpinOffManager's descriptions into the static list. It keeps GeneralManager in gm so later
 * checks can use both. As the buys show, item 0 costs 500 and item 1 shows 500.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SpinOffTests
{
	static GeneralManager gm;
	static List<string> descriptions;

	/// <summary>Fresh save holding this money; main menu → SpinOff; the screen opens 1 s later.</summary>
	static SpinOffManager Open(int money)
	{
		Game.Start();
		FlowControl.Instance.money = money;
		gm = Game.Find<GeneralManager>();
		SpinOffManager manager = gm.spinOffSelect.GetComponent<SpinOffManager>();
		descriptions = new List<string>();
		manager.OnDescriptionChange += id => descriptions.Add(id);
		Game.Do("start", "down", "down", "down", "down", "confirm", "wait 1");
		return manager;
	}

	static Animator Item(int index)
	{
		return Game.Find<UI_SpinOffScreen>().spinOffItems[index].GetComponent<Animator>();
	}

	[Fact]
	public void BuyingALockedModeSpendsTheMoneyAndStartsItsLocalVersusThenCancelReturnsToTheMenu()
	{
		// With 600 money, buying full chaos at 500 leaves 100.
		SpinOffManager manager = Open(600);
		List<MenuStates> states = new List<MenuStates>();
		FlowControl.Instance.OnNewState += state => states.Add(state);
		UI_SpinOffItem chaos = Game.Find<UI_SpinOffScreen>().spinOffItems[1];
		Assert.Equal("subt_1hit", descriptions[descriptions.Count - 1]);
		// The highlighted locked item plays HighlightBlocked, and the price label shows only on
		// the highlighted item.
		Assert.True(Item(0).GetBool("HighlightBlocked"));
		Assert.False(chaos.priceLabel.gameObject.activeSelf);
		Game.Do("down");
		Assert.Equal("subt_fullchaos", descriptions[descriptions.Count - 1]);
		Assert.True(Item(1).GetBool("HighlightBlocked"));
		Assert.False(Item(0).GetBool("HighlightBlocked"));
		Assert.True(chaos.priceLabel.gameObject.activeSelf);
		Assert.Equal("500", chaos.priceLabel.text);

		Game.Do("confirm");
		Assert.Equal(100, FlowControl.Instance.money);
		Assert.False(manager.inappItems[1].isLocked);
		Assert.Equal("100", Game.Find<UI_Data>().moneyLabel.text);
		Assert.True(Item(1).GetBool("Unlocked"));
		// The mode switches to local versus only after the 1.6 s wait, with a single SpinOffVersus
		// state sent.
		Assert.Equal(GameModeType.SinglePlayer_IA, FlowControl.Instance.gameMode);
		Game.Do("wait 1.6");
		Assert.Equal(GameModeType.Multiplayer_LocalVersus, FlowControl.Instance.gameMode);
		Assert.Equal(SpecialModes.FullChaos, FlowControl.Instance.specialMode);
		Assert.Equal(new[] { MenuStates.SpinOffVersus }, states.ToArray());
		Assert.False(gm.charSelect.activeSelf);
		Game.Do("wait 1.5");
		Assert.True(gm.charSelect.activeSelf);
		Assert.False(gm.spinOffSelect.activeSelf);

		gm.GoToSpinOffSelect();
		// On the reopened screen, cancel clears the special mode at once, while the main menu
		// appears a second later.
		Game.Do("wait 1", "cancel");
		Assert.Equal(SpecialModes.None, FlowControl.Instance.specialMode);
		Assert.False(gm.mainMenu.activeSelf);
		Game.Do("wait 1");
		Assert.True(gm.mainMenu.activeSelf);
		Assert.False(gm.spinOffSelect.activeSelf);
	}

	[Fact]
	public void ALockedModeNeedsItsWholePriceAndAnUnlockedOneStartsForFree()
	{
		SpinOffManager manager = Open(499);
		// 499 is one short, so NoCoins plays and nothing is spent, unlocked or started.
		Game.Do("confirm", "wait 2");
		Assert.True(Item(0).GetBool("NoCoins"));
		Assert.Equal(499, FlowControl.Instance.money);
		Assert.True(manager.inappItems[0].isLocked);
		Assert.Equal(SpecialModes.None, FlowControl.Instance.specialMode);
		Assert.True(gm.spinOffSelect.activeSelf);

		FlowControl.Instance.money = 500;
		// Exactly 500 buys item 0, leaving 0 money, while item 1 stays locked.
		Game.Do("confirm");
		Assert.Equal(0, FlowControl.Instance.money);
		Assert.True(FlowControl.Instance.GetUnlockableData(manager.inappItems[0].inappID));
		Assert.True(manager.inappItems[1].isLocked);

		Game.Start(keepSave: true);
		FlowControl.Instance.money = 500;
		// With the unlock saved, confirm starts the one-hit mode without spending any money.
		Game.Do("start", "down", "down", "down", "down", "confirm", "wait 1", "confirm");
		Assert.Equal(500, FlowControl.Instance.money);
		Assert.Equal(SpecialModes.OneHitDismember, FlowControl.Instance.specialMode);
		Assert.Equal(GameModeType.Multiplayer_LocalVersus, FlowControl.Instance.gameMode);
	}

	[Fact]
	public void NavigationStopsAtBothEnds()
	{
		Open(0);
		// Up on the first item sends no new description.
		Game.Do("up");
		Assert.Equal(new[] { "subt_1hit" }, descriptions.ToArray());
		Assert.True(Item(0).GetBool("HighlightBlocked"));
		// Four downs stop at item 2, the last, after only two new descriptions.
		Game.Do("down", "down", "down", "down");
		Assert.Equal(new[] { "subt_1hit", "subt_fullchaos", "subt_hazardonly" }, descriptions.ToArray());
		Assert.True(Item(2).GetBool("HighlightBlocked"));
		Assert.False(Item(1).GetBool("HighlightBlocked"));
	}
}

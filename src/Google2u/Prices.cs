using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{

/// <summary>
/// Singleton lookup table of in-game prices, one row per kind of in-app item (InAppPurchaseItems),
/// by name. The enum values and the order of the Rows.Add calls must stay in step.
/// </summary>
public sealed class Prices : IGoogle2uDB
{
	public enum rowIds
	{
		gamemode = 0, // 500
	}

	public List<PricesRow> Rows = new List<PricesRow>();

	public PricesRow GetRow(string in_RowString)
	{
		PricesRow row = null;
		try {
			row = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
		}
		catch (ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return row;
	}

	/// <summary>
	/// The start price is in the game's own money, which FlowControl saves.
	/// </summary>
	private Prices()
	{
		Rows.Add(new PricesRow(	// gamemode
			"gamemode", "500"
		));
	}

	private class NestedPrices
	{
		static NestedPrices () {}
		internal static readonly Prices instance = new Prices();
	}

	public static Prices Instance
	{
		get {return NestedPrices.instance;}
	}
}

}

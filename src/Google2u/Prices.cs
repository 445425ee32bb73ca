using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{

/// <summary>
/// Singleton lookup table of in-game prices, one row per kind of in-app item (InAppPurchaseItems),
/// by enum id or by name. The enum values, the rowNames entries and the order of the Rows.Add calls
/// must stay in step.
/// </summary>
public sealed class Prices : IGoogle2uDB
{
	public enum rowIds
	{
		gamemode = 0, // 500
	}

	public string[] rowNames = new string[]
	{
		"gamemode", // 500
	};

	public List<PricesRow> Rows = new List<PricesRow>();

	public PricesRow GetRow(rowIds in_RowID)
	{
		PricesRow row = null;
		try {
			row = Rows[(int) in_RowID];
		} catch (KeyNotFoundException e) {
		    Debug.LogError(in_RowID + " not found: " + e.Message);
		}
		return row;
	}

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

	public IGoogle2uRow GetGenRow(string in_RowString)
	{
		return GetRow(in_RowString);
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

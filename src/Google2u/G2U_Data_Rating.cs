/*
 * Holds the rating thresholds as a lazily built singleton table. The private constructor adds one
 * row per rowIds member, in enum order, so each member's value is its row's index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{

/// <summary>
/// The lowest average limb multiplier that earns each rating.
/// </summary>
public sealed class G2U_Data_Rating : IGoogle2uDB
{
	public enum rowIds
	{
		A = 0,
		B = 1,
		C = 2
	};

	public List<G2U_Data_RatingRow> Rows = new List<G2U_Data_RatingRow>();

	/// <summary>
	/// GetRow("B") parses to 1 and returns the 1.25 row; an unknown name, null or out-of-range
	/// number logs an error and returns null.
	/// </summary>
	public G2U_Data_RatingRow GetRow(string in_RowString)
	{
		G2U_Data_RatingRow row = null;
		try {
			row = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
		}
		catch (ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return row;
	}

	private G2U_Data_Rating()
	{
		Rows.Add(new G2U_Data_RatingRow(	// A
			"A", "1.5"
		));
		Rows.Add(new G2U_Data_RatingRow(	// B
			"B", "1.25"
		));
		Rows.Add(new G2U_Data_RatingRow(	// C
			"C", "1"
		));
	}

	private class NestedG2U_Data_Rating
	{
		static NestedG2U_Data_Rating () {}
		internal static readonly G2U_Data_Rating instance = new G2U_Data_Rating();
	}

	public static G2U_Data_Rating Instance
	{
		get {return NestedG2U_Data_Rating.instance;}
	}
}

}

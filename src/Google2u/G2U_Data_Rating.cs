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
			A, B, C
		};

		public List<G2U_Data_RatingRow> Rows = new List<G2U_Data_RatingRow>();

		public static G2U_Data_Rating Instance { get { return NestedG2U_Data_Rating.instance; } }
		private class NestedG2U_Data_Rating { static NestedG2U_Data_Rating() { } internal static readonly G2U_Data_Rating instance = new G2U_Data_Rating(); }

		private G2U_Data_Rating()
		{
			Rows.Add(new G2U_Data_RatingRow("A", "1.5"));
			Rows.Add(new G2U_Data_RatingRow("B", "1.25"));
			Rows.Add(new G2U_Data_RatingRow("C", "1"));
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			return GetRow(in_RowString);
		}

		public G2U_Data_RatingRow GetRow(rowIds in_RowID)
		{
			return Rows[(int)in_RowID];
		}

		public G2U_Data_RatingRow GetRow(string in_RowString)
		{
			G2U_Data_RatingRow row = null;
			try {
				row = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException) {
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return row;
		}
	}
}

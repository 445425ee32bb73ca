/*
 * Keeps the U-point costs as a lazily built singleton table. Its single row, added by the private
 * constructor, sits at index 0 to match rowIds.BlockGuts, so a new action needs both an enum
 * member and a Rows.Add in the same order.
 */
using System;
using System.Collections.Generic; 
using UnityEngine;

	
namespace Google2u
{
	
/// <summary>
/// The U-points that each U-point action requires, by action name.
/// </summary>
public sealed class G2U_Data_UPointRequired : IGoogle2uDB
{
	public enum rowIds
	{
		BlockGuts = 0
	};

	public List<G2U_Data_UPointRequiredRow> Rows = new List<G2U_Data_UPointRequiredRow>();

	/// <summary>
	/// GetRow("BlockGuts") returns the row costing 2; an unknown name or index logs an error and
	/// returns null.
	/// </summary>
	public G2U_Data_UPointRequiredRow GetRow(string in_RowString)
	{
		G2U_Data_UPointRequiredRow row = null;
		try {
			row = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
		} 
		catch (ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return row;
	}

	private G2U_Data_UPointRequired()
	{
		Rows.Add(new G2U_Data_UPointRequiredRow(	// BlockGuts
			"BlockGuts", "2"
		));
	}

	private class NestedG2U_Data_UPointRequired
	{
		static NestedG2U_Data_UPointRequired () {}
		internal static readonly G2U_Data_UPointRequired instance = new G2U_Data_UPointRequired();
	}

	public static G2U_Data_UPointRequired Instance
	{
		get {return NestedG2U_Data_UPointRequired.instance;}
	}
}

}

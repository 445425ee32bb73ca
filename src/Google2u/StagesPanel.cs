/*
 * Serves the stage select panel's counts as a lazily built singleton table. The private
 * constructor adds one row per rowIds member in enum order, so each name maps straight to its list
 * index. Rows come in threes per stage, preset 0 to 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u
{

/// <summary>
/// The stage select panel's counts: one row per stage and hazard preset (0 hard, 1 medium,
/// 2 easy), named stage + "_" + preset, with the hazards and the objects that the stage holds.
/// </summary>
public sealed class StagesPanel : IGoogle2uDB
{
	/// <summary>
	/// A row's value is the stage's place times three plus the preset: VIPGig_1 is 2 * 3 + 1 = 7.
	/// </summary>
	public enum rowIds
	{
		LastResort_0 = 0,
		LastResort_1 = 1,
		LastResort_2 = 2,
		Goryland_0 = 3,
		Goryland_1 = 4,
		Goryland_2 = 5,
		VIPGig_0 = 6,
		VIPGig_1 = 7,
		VIPGig_2 = 8,
		CrimsonStreet_0 = 9,
		CrimsonStreet_1 = 10,
		CrimsonStreet_2 = 11,
		WinterHouse_0 = 12,
		WinterHouse_1 = 13,
		WinterHouse_2 = 14,
		TroningStage_0 = 15,
		TroningStage_1 = 16,
		TroningStage_2 = 17,
	};

	public List<StagesPanelRow> Rows = new List<StagesPanelRow>();

	/// <summary>
	/// GetRow("VIPGig_1") indexes row 7 and returns 3 hazards and 2 objects; a name with no enum
	/// member, or a number beyond 17, logs an error and returns null.
	/// </summary>
	public StagesPanelRow GetRow(string in_RowString)
	{
		StagesPanelRow row = null;
		try {
			row = Rows[(int) Enum.Parse(typeof(rowIds), in_RowString)];
		}
		catch (ArgumentException) {
			Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
		}
		return row;
	}

	/// <summary>
	/// Hazard counts fall 4, 3, 2 from preset 0 to 2 on every stage, while object counts differ by
	/// stage. Both stay strings here.
	/// </summary>
	private StagesPanel()
	{
		Rows.Add(new StagesPanelRow("LastResort_0", "4", "3"));
		Rows.Add(new StagesPanelRow("LastResort_1", "3", "2"));
		Rows.Add(new StagesPanelRow("LastResort_2", "2", "1"));
		Rows.Add(new StagesPanelRow("Goryland_0", "4", "4"));
		Rows.Add(new StagesPanelRow("Goryland_1", "3", "3"));
		Rows.Add(new StagesPanelRow("Goryland_2", "2", "3"));
		Rows.Add(new StagesPanelRow("VIPGig_0", "4", "3"));
		Rows.Add(new StagesPanelRow("VIPGig_1", "3", "2"));
		Rows.Add(new StagesPanelRow("VIPGig_2", "2", "2"));
		Rows.Add(new StagesPanelRow("CrimsonStreet_0", "4", "4"));
		Rows.Add(new StagesPanelRow("CrimsonStreet_1", "3", "3"));
		Rows.Add(new StagesPanelRow("CrimsonStreet_2", "2", "1"));
		Rows.Add(new StagesPanelRow("WinterHouse_0", "4", "4"));
		Rows.Add(new StagesPanelRow("WinterHouse_1", "3", "2"));
		Rows.Add(new StagesPanelRow("WinterHouse_2", "2", "1"));
		Rows.Add(new StagesPanelRow("TroningStage_0", "4", "2"));
		Rows.Add(new StagesPanelRow("TroningStage_1", "3", "1"));
		Rows.Add(new StagesPanelRow("TroningStage_2", "2", "1"));
	}

	private class NestedStagesPanel
	{
		/// <summary>
		/// The empty static constructor keeps the table from being built before Instance is first
		/// read.
		/// </summary>
		static NestedStagesPanel () {}
		internal static readonly StagesPanel instance = new StagesPanel();
	}

	public static StagesPanel Instance
	{
		get {return NestedStagesPanel.instance;}
	}
}

}

/*
 * Holds a lazily created, single shared table of Polish text rows, one for each rowIds value. The
 * table is filled from a static dictionary keyed by that enum. The constructor walks the enum
 * values in ascending numeric order and appends one row each. The getters then turn an enum value,
 * or a member name parsed into one, into an int and use it as the list index. That works only
 * while the enum values run 0, 1, 2 and so on with no gaps. A lookup that ends in a caught
 * exception logs an error and returns null.
 */
using System.Collections.Generic;
using UnityEngine;
using Google2u;

namespace Google2u
{
	public sealed partial class poPO : IGoogle2uDB
	{
		#region Singeton
		/// <summary>
		/// Reading Instance first touches the nested class, so the table is built on first use and
		/// not when poPO is first referenced.
		/// </summary>
		public static poPO Instance { get { return NestedpoPO.instance; } } 
		/// <summary>
		/// The empty static constructor stops the runtime from running the field initializer early.
		/// The runtime's type initialization runs it once, even when several threads call Instance.
		/// </summary>
		private class NestedpoPO { static NestedpoPO () { }  internal static readonly poPO instance = new poPO (); }
		#endregion

		/// <summary>
		/// The position in this list is the enum's int value, so adding, removing or sorting
		/// entries breaks every getter.
		/// </summary>
		public List<poPORow> Rows = new List<poPORow>();

		private poPO()
		{
			// Enum.GetValues returns the members sorted by value. For example, the member with
			// value 0 becomes Rows[0].
			foreach (rowIds id in System.Enum.GetValues(typeof(rowIds)))
			{
				string text;
				// The row's key is the enum member name. A member with no entry in texts, such as
				// btn_nav5's neighbours not listed, gets "" instead of a missing row.
				Rows.Add(new poPORow(id.ToString(), texts.TryGetValue(id, out text) ? text : ""));
			}
		}

		/// <summary>
		/// The rows' texts by key, the ones the screens look up; a key not listed has an empty text.
		/// </summary>
		static readonly Dictionary<rowIds, string> texts = new Dictionary<rowIds, string>
		{
			{ rowIds.btn_story, "Tryb fabularny" },
			{ rowIds.subt_story, "Przejdź cały sezon programu i zostań gwiazdą krwawego show." },
			{ rowIds.btn_solo, "Występ solo" },
			{ rowIds.subt_solo, "Zmierz się z komputerowym przeciwnikiem w pojedynczej walce." },
			{ rowIds.btn_exit, "Wyjdź" },
			{ rowIds.subt_exit, "Zakończ grę i wyjdź do systemu." },
			{ rowIds.btn_warm, "Rozgrzewka" },
			{ rowIds.subt_warm, "Rozgrzej się przed występem i poćwicz ciosy bez presji." },
			{ rowIds.btn_vip, "Strefa VIP" },
			{ rowIds.subt_vip, "Odkryj ekskluzywne dodatki prosto zza kulis programu." },
			{ rowIds.btn_online, "Gra online" },
			{ rowIds.subt_online, "Walcz przez internet z graczami z całego świata." },
			{ rowIds.btn_tuto, "Samouczek" },
			{ rowIds.subt_tuto, "Poznaj zasady walki krok po kroku, od podstaw po zaawansowane techniki." },
			{ rowIds.btn_freetraining, "Trening swobodny" },
			{ rowIds.subt_freetraining, "Trenuj bez ograniczeń i dopracuj swoje kombinacje." },
			{ rowIds.btn_local, "Lokalny pojedynek" },
			{ rowIds.subt_local, "Stań do walki ze znajomym na jednym ekranie." },
			{ rowIds.btn_spin, "Spin-offy" },
			{ rowIds.subt_spin, "Zagraj w odjechane odcinki specjalne z nietypowymi zasadami." },
			{ rowIds.btn_options, "Opcje" },
			{ rowIds.subt_oprions, "Dostosuj obraz, dźwięk i sterowanie." },
			{ rowIds.btn_howtoplay, "Jak grać" },
			{ rowIds.subt_howtoplay, "Sprawdź sterowanie i zasady rozgrywki." },
			{ rowIds.subt_wishlist, "Dodaj grę do listy życzeń na stronie sklepu." },
			{ rowIds.btn_1hit, "Jeden cios" },
			{ rowIds.subt_1hit, "Każde trafienie odrywa kończynę, więc liczy się każdy cios." },
			{ rowIds.btn_fullchaos, "Totalny chaos" },
			{ rowIds.subt_fullchaos, "Wszystkie pułapki i interwencje naraz, czyli pełne szaleństwo na arenie." },
			{ rowIds.btn_nav5, "Własny" },
			{ rowIds.title_online, "Tryb online" },
			{ rowIds.title_challenge, "Wyzwania" },
			{ rowIds.title_howtoplay, "Jak grać" },
			{ rowIds.scenario1, "Ostatni Kurort" },
			{ rowIds.scenario2, "Sala treningowa" },
			{ rowIds.scenario3, "Krwawolandia" },
			{ rowIds.scenario4, "Koncert VIP" },
			{ rowIds.scenario5, "Szkarłatna Ulica" },
			{ rowIds.diff_1, "Wysoki" },
			{ rowIds.diff_2, "Średni" },
			{ rowIds.diff_3, "Niski" },
			{ rowIds.diff_info1, "Poziom zagrożeń:" },
			{ rowIds.diff_info3, "Interwencje:" },
			{ rowIds.set15, "Wł." },
			{ rowIds.set16, "Wył." },
			{ rowIds.btn_tuto2, "Samouczek zaawansowany" },
			{ rowIds.extra50, "Łatwy" },
			{ rowIds.extra51, "Średni" },
			{ rowIds.extra52, "Trudny" },
			{ rowIds.scenario6, "Zimowa Rezydencja" },
			{ rowIds.btn_hazardonly, "Tylko pułapki" },
			{ rowIds.subt_hazardonly, "Obrażenia zadają wyłącznie pułapki, więc wpychaj w nie rywala." },
			{ rowIds.btn_single, "Jeden gracz" },
			{ rowIds.btn_multi, "Dwóch graczy" },
			{ rowIds.subt_single, "Zagraj w pojedynkę przeciwko komputerowi." },
			{ rowIds.subt_multi, "Zagraj z drugim graczem przy jednym urządzeniu." },
			{ rowIds.btn_physics, "Superfizyka" },
			{ rowIds.subt_physics, "Podkręcona fizyka sprawia, że ciała i kończyny fruwają po całej arenie." },
			{ rowIds.btn_hardcore, "Fabuła hardcore" },
			{ rowIds.subt_hardcore, "Tryb fabularny na najwyższym poziomie trudności, tylko dla twardzieli." },
			{ rowIds.subt_advtutorial, "Opanuj zaawansowane techniki: bloki, kończyny i punkty U." },
		};

		#region Generic getters
		/// <summary>
		/// Same lookup as GetRow(string), but typed as the interface for callers that handle any
		/// table.
		/// </summary>
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
		  IGoogle2uRow row = null;
		  try
		  {
		    // Enum.Parse is case-sensitive and also accepts numeric strings, so "3" selects
		    // Rows[3]. A null string raises ArgumentNullException and an out-of-range index raises
		    // ArgumentOutOfRangeException. Both derive from ArgumentException, so both land in the
		    // catch below with the "not a member" message.
		    row = Rows[(int)System.Enum.Parse(  typeof(rowIds), in_RowString) ];
		  }
		  catch( System.ArgumentException )
		  {
		    Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		  }
		  return row;
		}
		
		/// <summary>
		/// Interface-typed counterpart of GetRow(rowIds).
		/// </summary>
		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{
		  IGoogle2uRow row = null;
		  try
		  {
		    // Casting to int relies on the rule above, where list order follows the enum values.
		    row = Rows[(int)in_RowID];
		  }
		  catch( System.Collections.Generic.KeyNotFoundException error )
		  {
		    Debug.LogError( in_RowID + " not found: " + error.Message );
		  }
		  return row;
		}
		#endregion

		/// <summary>
		/// Returns the shared row object for an enum value, with the same indexing as
		/// GetGenRow(rowIds).
		/// </summary>
		public poPORow GetRow( rowIds in_RowID )
		{
		  poPORow row = null;
		  try
		  {
		    row = Rows[(int)in_RowID];
		  }
		  catch( System.Collections.Generic.KeyNotFoundException error )
		  {
		    Debug.LogError( in_RowID + " not found: " + error.Message );
		  }
		  return row;
		}

		/// <summary>
		/// Resolves a member name such as "btn_exit" to its enum value, then to the row at that
		/// index. On a bad name it returns null after logging.
		/// </summary>
		public poPORow GetRow( string in_RowString )
		{
		  poPORow row = null;
		  try
		  {
		    row = Rows[(int)System.Enum.Parse(  typeof(rowIds), in_RowString) ];
		  }
		  catch( System.ArgumentException  )
		  {
		    Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		  }
		  return row;
		}
	}
}

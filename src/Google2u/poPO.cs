using System.Collections.Generic;
using UnityEngine;
using Google2u;

namespace Google2u
{
	public sealed partial class poPO : IGoogle2uDB
	{
		#region Singeton
		/// <summary>
		/// Lazy, thread-safe single instance: the nested class's static constructor keeps the
		/// instance from being built until Instance is first read.
		/// </summary>
		public static poPO Instance { get { return NestedpoPO.instance; } } 
		private class NestedpoPO { static NestedpoPO () { }  internal static readonly poPO instance = new poPO (); }
		#endregion
		#region Generic getters
		public IGoogle2uRow GetGenRow( string in_RowString )
		{
		  IGoogle2uRow row = null;
		  try
		  {
		    // Enum.Parse throws ArgumentException for a null, empty or unknown name, which is
		    // logged and null returned; a null name throws ArgumentNullException, which is not
		    // caught here.
		    row = (IGoogle2uRow)Rows[(int)System.Enum.Parse(  typeof(rowIds), in_RowString) ];
		  }
		  catch( System.ArgumentException )
		  {
		    Debug.LogError( in_RowString + " is not a member of the rowIds enumeration." );
		  }
		  return row;
		}
		
		public IGoogle2uRow GetGenRow( rowIds in_RowID )
		{
		  IGoogle2uRow row = null;
		  try
		  {
		    // Only KeyNotFoundException is caught; the result is null if the lookup fails.
		    row = (IGoogle2uRow)Rows[(int)in_RowID];
		  }
		  catch( System.Collections.Generic.KeyNotFoundException error )
		  {
		    Debug.LogError( in_RowID + " not found: " + error.Message );
		  }
		  return row;
		}
		#endregion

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
		/// Same lookup as GetGenRow(string), but returns the typed poPORow.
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

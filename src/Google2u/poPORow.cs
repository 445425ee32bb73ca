/*
 * Holds one sheet row with a single text column, trimmed on construction and read by index 0, by
 * column ID "TEXT", or as a braced string; the ID argument is discarded.
 */
using Google2u;

namespace Google2u
{
	[System.Serializable]
	public class poPORow : IGoogle2uRow
	{
		public string _TEXT;
		
		public poPORow(
			string __ID,
			string __TEXT)
		{
			// A null __TEXT throws here, since Trim is called on it.
			_TEXT = __TEXT.Trim();
		}
		
		/// <summary>
		/// One column, so 0 is the only index that returns data.
		/// </summary>
		public int Length { get { return 1; } }
	
		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex (i);
			}
		}
		
		public string GetStringDataByIndex(int index)
		{
			var str = string.Empty;
		
			switch (index)
			{
				case 0:
					str = _TEXT.ToString();
					break;
				// Any other index returns an empty string rather than throwing.
				default:
					break;
			}
		
			return str;
		}
		
		public string GetStringData(string colID)
		{
			var str = string.Empty;
		
			switch (colID)
			{
				case "TEXT":
					str = _TEXT.ToString();
					break;
				default:
					break;
			}
		
			return str;
		}
		
		public override string ToString ()
		{
			var str = string.Empty;
			
			str += "{" + "TEXT : " + _TEXT.ToString () + "} ";

			return str;
		}
	}
}// namespace Google2u

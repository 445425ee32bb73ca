/*
 * One rating row, parsing the threshold text with the invariant culture so "1.25" reads as 1.25
 * under any locale.
 */
using System;
using System.Globalization;

namespace Google2u
{
	[Serializable()]
	public class G2U_Data_RatingRow : IGoogle2uRow
	{
		public System.Single _Multiplier_Threshold;

		public G2U_Data_RatingRow(System.String __ID, System.String __Multiplier_Threshold)
		{
			_Multiplier_Threshold = System.Single.Parse(__Multiplier_Threshold, CultureInfo.InvariantCulture);
		}
	}
}

using System;
using System.Globalization;
using UnityEngine;

namespace Google2u
{
	[Serializable()]
	public class G2U_Data_RatingRow : IGoogle2uRow
	{
		public System.Single _Multiplier_Threshold;

		public G2U_Data_RatingRow(System.String __ID, System.String __Multiplier_Threshold)
		{
			{
				System.Single res;
				if (System.Single.TryParse(__Multiplier_Threshold, NumberStyles.Any, CultureInfo.InvariantCulture, out res))
					_Multiplier_Threshold = res;
				else
					Debug.LogError("Failed To Convert _Multiplier_Threshold string: " + __Multiplier_Threshold + " to System.Single");
			}
		}

		public int Length
		{
			get
			{
				return 1;
			}
		}

		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex(int index)
		{
			var output = string.Empty;
			switch (index)
			{
				case 0:
					output = _Multiplier_Threshold.ToString(CultureInfo.InvariantCulture);
					break;
			}
			return output;
		}

		public string GetStringData(string colID)
		{
			var output = string.Empty;
			switch (colID)
			{
				case "Multiplier_Threshold":
					output = _Multiplier_Threshold.ToString(CultureInfo.InvariantCulture);
					break;
			}
			return output;
		}
	}
}

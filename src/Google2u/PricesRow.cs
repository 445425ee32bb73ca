using System;
using UnityEngine;

namespace Google2u
{
    [Serializable()]
    public class PricesRow : IGoogle2uRow
    {
        public System.String _STARTPRICE;

        public PricesRow(System.String __ID, System.String __STARTPRICE)
        {
            _STARTPRICE = __STARTPRICE.Trim();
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
      						output = _STARTPRICE.ToString();
      						break;
            }
            return output;
        }

        public string GetStringData(string colID)
        {
            var output = string.Empty;
            switch (colID)
            {
      					case "STARTPRICE":
      						output = _STARTPRICE.ToString();
      						break;
            }
            return output;
        }

        public override string ToString()
        {
            return "{STARTPRICE : " + _STARTPRICE.ToString() + "} ";
        }
    }
}

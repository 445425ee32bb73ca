using System;
using UnityEngine;

namespace Google2u
{
    [Serializable()]
    public class G2U_Data_UPointRequiredRow : IGoogle2uRow
    {
        public System.Int32 _UPoint_Required;

        public G2U_Data_UPointRequiredRow(System.String __ID, System.String __UPoint_Required)
        {
            {
            System.Int32 res;
                if(System.Int32.TryParse(__UPoint_Required, out res))
                    _UPoint_Required = res;
                else
                    Debug.LogError("Failed To Convert _UPoint_Required string: "+ __UPoint_Required +" to int");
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
      						output = _UPoint_Required.ToString();
      						break;
            }
            return output;
        }

        public string GetStringData(string colID)
        {
            var output = string.Empty;
            switch (colID)
            {
      					case "UPoint_Required":
      						output = _UPoint_Required.ToString();
      						break;
            }
            return output;
        }

        public override string ToString()
        {
            var output = string.Empty;
            output += "{";
            output += "UPoint_Required : " + _UPoint_Required.ToString();
            output += "} ";
            return output;
        }
    }
}

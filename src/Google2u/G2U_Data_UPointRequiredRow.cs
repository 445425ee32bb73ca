/*
 * One cost row; Int32.Parse throws on text that is not a whole number, such as "2.5".
 */
using System;

namespace Google2u
{
    [Serializable()]
    public class G2U_Data_UPointRequiredRow : IGoogle2uRow
    {
        public System.Int32 _UPoint_Required;

        public G2U_Data_UPointRequiredRow(System.String __ID, System.String __UPoint_Required)
        {
            _UPoint_Required = System.Int32.Parse(__UPoint_Required);
        }
    }
}

/*
 * One price row, keeping the start price as trimmed text; GutsInApp parses it as int.
 */
using System;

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
    }
}

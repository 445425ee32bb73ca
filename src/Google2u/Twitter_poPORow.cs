/*
 * Holds one serializable row with a single trimmed text column, which can be read by position, by
 * column name or as one formatted string. Lookups that match no column return an empty string.
 */
using System;
using UnityEngine;

namespace Google2u
{
    [Serializable()]
    public class Twitter_poPORow : IGoogle2uRow
    {
        public System.String _TEXT;
    
        /// <summary>
        /// __ID is accepted but never stored. Trimming __TEXT means a null argument throws here.
        /// </summary>
        public Twitter_poPORow(System.String __ID, System.String __TEXT)
        {
            
            _TEXT = __TEXT.Trim();
        }
        
        /// <summary>
        /// This is fixed at 1, matching the single index handled below.
        /// </summary>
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
            // Only index 0 maps to the text.
            switch (index)
            {
      					case 0:
      						output = _TEXT.ToString();
      						break;
            }
            return output;
        }

        public string GetStringData(string colID)
        {
            var output = string.Empty;
            // The name match is exact and case-sensitive, so "text" yields empty.
            switch (colID)
            {
      					case "TEXT":
      						output = _TEXT.ToString();
      						break;
            }
            return output;
        }
        
        /// <summary>
        /// For example, text "Hi" produces "{TEXT : Hi} " with a trailing space.
        /// </summary>
        public override string ToString()
        {
            var output = string.Empty;
          
            output += "{";
  					
  						output += "TEXT : " + _TEXT.ToString();
  						output += "} ";
          
            return output;
        }
    }
}

using System;
using UnityEngine;

namespace Google2u
{
    [Serializable()]
    public class StagesPanelRow : IGoogle2uRow
    {
        public System.String _HAZARDS;
        public System.String _OBJECTS;

        public StagesPanelRow(System.String __ID, System.String __HAZARDS, System.String __OBJECTS)
        {
            _HAZARDS = __HAZARDS.Trim();
            _OBJECTS = __OBJECTS.Trim();
        }

        public int Length
        {
            get
            {
                return 2;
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
                    output = _HAZARDS.ToString();
                    break;
                case 1:
                    output = _OBJECTS.ToString();
                    break;
            }
            return output;
        }

        public string GetStringData(string colID)
        {
            var output = string.Empty;
            switch (colID)
            {
                case "HAZARDS":
                    output = _HAZARDS.ToString();
                    break;
                case "OBJECTS":
                    output = _OBJECTS.ToString();
                    break;
            }
            return output;
        }

        public override string ToString()
        {
            return "{HAZARDS : " + _HAZARDS.ToString() + " OBJECTS : " + _OBJECTS.ToString() + "} ";
        }
    }
}

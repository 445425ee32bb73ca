/*
 * One stage-and-preset row; the hazard and object counts stay text, trimmed of surrounding spaces,
 * and are not parsed here.
 */
using System;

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
    }
}

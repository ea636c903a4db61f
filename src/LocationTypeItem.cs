/*
 * A list item that picks Circle or Rectangles as the location type. It is active only on
 * department-level nodes whose id type is not UGroupId, and LocationType casts the stored index to
 * LocTypes.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class LocationTypeItem : ListItem
    {
        public LocationTypeItem(SntlDB_Node owner)
           : base(owner)
        {
            TitleName = "Location Type";
            DefaultIndex = 0;
            table = LocationList.GetParameterTable();
        }
        public override bool IsActive()
        {
            bool bActive = false;
            if (owner.Sdbn_Level == SDBN_LEVEL.Department)
            {
                bActive = (owner.MyId.IdType != ID_TYPE.UGroupId);
            }

            return bActive;
        }
        public LocTypes LocationType
        {
            get
            {
                return (LocTypes)value;
            }
        }
    }
    internal static class LocationList
    {
        /// <summary>
        /// Array order sets the index-to-LocTypes mapping. The same static array is returned to
        /// every caller.
        /// </summary>
        static ParameterTable[] table = new ParameterTable[ 2 ]{
                    new ParameterTable( "Circle", "Circle" ),
                    new ParameterTable( "Rectangles", "Rectangles" ) };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }
}

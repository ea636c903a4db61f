/*
 * Defines a Band Type list option for EDACS systems. Its two choices, Wide and Narrow, come from a
 * static table shared by all instances, and its stored value can be read or set as a
 * BandType_Edacs.
 */
using System;

namespace HomePatrol_Sentinel
{
    /*=============================================================================
     * 
     * Item for Band Type (EDACS)
     * 
     *===========================================================================*/
    #region EdacsBandTypeItem
    public class EdacsBandTypeItem : ListItem
    {
        public EdacsBandTypeItem(SntlDB_Node owner) 
            : base(owner)
        {
            TitleName = "Band Type";
            // Index 0 is the first table entry, Wide, so a new item starts at the standard width.
            DefaultIndex = 0;

            table = EdacsBandTypeList.GetParameterTable();
        }

        /// <summary>
        /// Get or Set EDACS band type
        /// </summary>
        public BandType_Edacs BandType
        {
            // The integer value is cast straight to the enum and back. The enum's numeric values
            // therefore map one to one onto the stored integer.
            get{return (BandType_Edacs)value; }
            set{this.value = (int)value;}
        }

        public override bool IsActive()
        {
            SystemTypes type = owner.SystemTypes;

            // Any system type other than Edacs hides the option.
            return (type == SystemTypes.Edacs);
        }
    }

    static class EdacsBandTypeList
    {
        #region EdacsBandTypeList

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        static ParameterTable[] table = 
        {
           new ParameterTable("Wide", "Wide(Standard)"),
           new ParameterTable("Narrow", "Narrow"),
        };
        #endregion
    }
    #endregion
}

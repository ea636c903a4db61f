/*
 * Defines a TDMA Slot list option offering Any, 1 or 2, shown only for DMR one-frequency systems.
 */
namespace HomePatrol_Sentinel
{
    #region TdmaSlotItem
    public class TdmaSlotItem : ListItem
    {
        public TdmaSlotItem(SntlDB_Node owner) 
            : base(owner)
        {
            TitleName = "TDMA Slot";
            // Index 0 is the first table entry, so a new item starts on Any.
            DefaultIndex = 0;

            table = TdmaSlotList.GetParameterTable();
        }

        public override bool IsActive()
        {
            SystemTypes type = owner.SystemTypes;

            // Every other system type hides the option.
            return (type == SystemTypes.DmrOneFrequency);
        }
    }

    static class TdmaSlotList
    {
        #region TdmaSlotList

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        static ParameterTable[] table = 
        {
            new ParameterTable("Any", "Any"),
            new ParameterTable("1", "1"),
            new ParameterTable("2", "2")
        };
        #endregion
    }
    #endregion
}

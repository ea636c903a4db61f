/*
 * Defines a Status Bit option offering Ignore or Yes, starting at Ignore and shown only for
 * Motorola systems.
 */
namespace HomePatrol_Sentinel
{
    /*=============================================================================
     * 
     * Item for Ignore/Yes list, ex) Ignore, Yes.
     * 
     *===========================================================================*/
    #region TrunkStatusBitItem
    public class TrunkStatusBitItem : ListItem
    {
        public TrunkStatusBitItem(SntlDB_Node owner) 
            : base(owner)
        {
            TitleName = "Status Bit";
            DefaultIndex = 0;

            table = TrunkStatusBitList.GetParameterTable();
        }

        public override bool IsActive()
        {
            // The owner is taken as an hpdbSystem here, whereas the EDACS and TDMA items read
            // SystemTypes from the node directly.
            hpdbSystem System = owner as hpdbSystem;

            SystemTypes type = System.SystemTypes;

            // Any system type other than Motorola hides the option.
            return (type == SystemTypes.Motorola);
        }
    }

    static class TrunkStatusBitList
    {
        #region TrunkStatusBitList

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        static ParameterTable[] table = 
        {
            new ParameterTable("Ignore", "Ignore"),
            new ParameterTable("Yes", "Yes"),
        };
        #endregion
    }
    #endregion
}

/*
 * Defines an ID:Search option with Off and On choices, starting at Off and available for every
 * system type except Conventional.
 */
namespace HomePatrol_Sentinel
{
    /*=============================================================================
     * 
     * Item for ID Search list, ex) Off, On.
     * 
     *===========================================================================*/
    #region TrunkScanModeItem
    public class TrunkScanModeItem : ListItem
    {
        public TrunkScanModeItem(SntlDB_Node owner) 
            : base(owner)
        {
            TitleName = "ID:Search";
            // Index 0 picks the first table entry, Off.
            DefaultIndex = 0;

            table = TrunkScanModeList.GetParameterTable();
        }

        public override bool IsActive()
        {
            SystemTypes type = owner.SystemTypes;

            // The test excludes only Conventional, so every other system type shows the option.
            return (type != SystemTypes.Conventional);
            // hide for Conv System ...   6-04-2016

        }
    }

    static class TrunkScanModeList
    {
        #region TrunkScanModeList

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        static ParameterTable[] table = 
        {
            new ParameterTable("Off", "Off"),
            new ParameterTable("On", "On"),
        };
        #endregion
    }
    #endregion
}

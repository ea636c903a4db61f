/*
 * A list item choosing between the NEXEDGE and IDAS ID formats. It is active only for NXDN trunk
 * systems, and its format property maps the selected value to the NxdnTgidFormat enum.
 */
namespace HomePatrol_Sentinel
{
    public class NxdnTgidTypeItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public NxdnTgidTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "NXDN TGID Format";
            this.DefaultIndex = 0;
            this.table = NxdnTgidTypeList.GetParameterTable();
        }
        public override bool IsActive()
        {
            hpdbSystem hpdb_system = (this.owner as hpdbSystem);
            // Compares the exact type, so other NXDN types such as NxdnOneFrequency leave this
            // item inactive.
            return (hpdb_system.SystemType.SystemType == SystemTypes.NxdnTrunk);
        }

        public NxdnTgidFormat format
        {
            get
            {
                NxdnTgidFormat fv = NxdnTgidFormat.NEXEDGE;
                // A value of 1 gives IDAS. Any other value, including 0, gives NEXEDGE, matching
                // entry order in the table below.
                if (this.value == 1)
                {
                    fv = NxdnTgidFormat.IDAS;
                }
                return fv;
            }
        }
    }

    /// <summary>
    /// NXDNのTgidTypeを一覧を管理するクラス
    /// </summary>
    internal static class NxdnTgidTypeList
    {
        // NXDNのTgidFormatテーブル
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        /// <summary>
        /// A fixed table whose entry order must stay in step with the value check in format.
        /// </summary>
        private static ParameterTable[] table =
        { 
            new ParameterTable("NEXEDGE", "NEXEDGE"),
            new ParameterTable("IDAS", "IDAS")
        };
    }

}

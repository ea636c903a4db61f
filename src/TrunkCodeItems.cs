namespace HomePatrol_Sentinel
{
    /// <summary>
    /// NAC of a P25 trunked system, with the codes of TrunkP25NacList.
    /// </summary>
    public class TrunkP25NacItem : ListItem
    {
        public TrunkP25NacItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "P25 NAC";
            DefaultIndex = 0;
            table = TrunkP25NacList.GetParameterTable();
        }

        /// <summary>
        /// Shown only for P25 systems; the owner must be an hpdbSystem.
        /// </summary>
        public override bool IsActive()
        {
            hpdbSystem hpdb_system = (this.owner as hpdbSystem);
            switch (hpdb_system.SystemType.SystemType)
            {
                case SystemTypes.P25Standard:
                case SystemTypes.P25X2_TDMA:
                case SystemTypes.P25OneFrequency:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// DMR color code of a trunk frequency, with the codes of TrunkDmrColorCodeList.
    /// </summary>
    public class TrunkDmrColorCodeItem : ListItem
    {
        public TrunkDmrColorCodeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Color Code";
            DefaultIndex = 0;
            table = TrunkDmrColorCodeList.GetParameterTable();
        }
    }

    /// <summary>
    /// NXDN RAN or area of a trunk frequency, with the codes of TrunkNxdnRanAreaCodeList.
    /// </summary>
    public class TrunkNxdnRanAreaCodeItem : ListItem
    {
        public TrunkNxdnRanAreaCodeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "RAN/Area";
            DefaultIndex = 0;
            table = TrunkNxdnRanAreaCodeList.GetParameterTable();
        }
    }

    /// <summary>
    /// NXDN RAN of a trunk frequency, with the codes of TrunkNxdnRanCodeList.
    /// </summary>
    public class TrunkNxdnRanCodeItem : ListItem
    {
        public TrunkNxdnRanCodeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "RAN";
            DefaultIndex = 0;
            table = TrunkNxdnRanCodeList.GetParameterTable();
        }
    }
}

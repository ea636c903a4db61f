/*
 * Defines a P-Ch on/off option, off by default, that is hidden for talk group Ids on one-frequency
 * systems.
 */
namespace HomePatrol_Sentinel
{
    #region PriorityChannelItem
    public class PriorityChannelItem : OnOffItem
    {
        public PriorityChannelItem(SntlDB_Node owner)
            : base(owner, "P-Ch", false)
        {
        }

        // One-frequency systems don't have P-Ch
        public override bool IsActive()
        {
            // Only hpdbTgid owners are tested, against the P25, DMR and NXDN one-frequency types.
            // Any other owner keeps the option active.
            if (owner is hpdbTgid)
            {
                hpdbTgid tgid = owner as hpdbTgid;

                return ((tgid.SystemTypes != SystemTypes.P25OneFrequency) &&
                        (tgid.SystemTypes != SystemTypes.DmrOneFrequency) &&
                        (tgid.SystemTypes != SystemTypes.NxdnOneFrequency));
            }
            else
                return true;
        }
    }
    #endregion
}

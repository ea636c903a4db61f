/*
 * Defines check-box and digital-setting items whose IsActive result depends on the owning node.
 * System-level items test the owning hpdbSystem's type. Site-level items test the owning
 * hpdbDepartment's group type together with its parent system's type. Each IsActive casts owner
 * with 'as', so the owner must be of the expected class; a mismatched owner yields null and the
 * next member access throws. OnOffItem only forwards a title and initial state to CheckBoxItem.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// CheckBoxに設定したコントロールのGUIテーブル.
    /// </summary>
    public class OnOffItem : CheckBoxItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        /// <param name="initial">initial value</param>
        public OnOffItem(SntlDB_Node owner, string title, bool initial)
            : base(owner, title, initial)
        {

        }

    }

    /// <summary>
    /// A Priority ID Scan check box that starts unchecked.
    /// </summary>
    public class PriorityIdScanItem : OnOffItem
    {
        public PriorityIdScanItem(SntlDB_Node owner)
            : base(owner, "Priority ID Scan", false)
        {

        }
        /// <summary>
        /// Active only for trunk systems, and the P25, DMR and NXDN one-frequency types are
        /// excluded even when IsTrunk reports true for them. Note that the trunk test reads
        /// SystemType, while the exclusions compare the separate SystemTypes property.
        /// </summary>
        public override bool IsActive()
        {
            hpdbSystem hpdb_system = (this.owner as hpdbSystem);
            if ((hpdb_system.SystemType.IsTrunk())
            && (hpdb_system.SystemTypes != SystemTypes.P25OneFrequency
            && hpdb_system.SystemTypes != SystemTypes.DmrOneFrequency
            && hpdb_system.SystemTypes != SystemTypes.NxdnOneFrequency))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    public class SystemP25WaitingTimeItem : P25WaitingTimeItem
    {
        public SystemP25WaitingTimeItem(SntlDB_Node owner)
            : base(owner)
        {

        }
        /// <summary>
        /// Waiting time at system level is shown only when the owning system is conventional. The
        /// site-level class below covers site groups instead.
        /// </summary>
        public override bool IsActive()
        {
            hpdbSystem hpdb_system = (this.owner as hpdbSystem);
            return hpdb_system.SystemType.IsConventional();
        }
    }

    public class SystemP25ThresholdModeItem : P25ThresholdModeItem
    {
        public SystemP25ThresholdModeItem(SntlDB_Node owner)
            : base(owner)
        {

        }
        /// <summary>
        /// Same conventional-only rule as the system-level waiting time item.
        /// </summary>
        public override bool IsActive()
        {
            hpdbSystem hpdb_system = (this.owner as hpdbSystem);
            return hpdb_system.SystemType.IsConventional();
        }
    }

    public class SystemP25ThresholdLevelItem : P25ThresholdLevelItem
    {
        public SystemP25ThresholdLevelItem(SntlDB_Node owner)
            : base(owner)
        {

        }
        /// <summary>
        /// Same conventional-only rule as the other system-level digital items.
        /// </summary>
        public override bool IsActive()
        {
            hpdbSystem hpdb_system = (this.owner as hpdbSystem);
            return hpdb_system.SystemType.IsConventional();
        }
    }

    public class SiteP25WaitingTimetem : P25WaitingTimeItem
    {
        public SiteP25WaitingTimetem(SntlDB_Node owner)
            : base(owner)
        {

        }
        /// <summary>
        /// Active only when the owning department is a site and its parent system is Motorola.
        /// ParentSystem must resolve to an hpdbSystem.
        /// </summary>
        public override bool IsActive()
        {
            hpdbDepartment hpdb_dept = (this.owner as hpdbDepartment);
            hpdbSystem hpdb_sys = (hpdb_dept.ParentSystem as hpdbSystem);
            return (hpdb_dept.GroupType.IsSite() &&
            hpdb_sys.SystemType.IsMotorola());
        }
    }

    public class SiteP25ThresholdModeItem : P25ThresholdModeItem
    {
        public SiteP25ThresholdModeItem(SntlDB_Node owner)
            : base(owner)
        {

        }
        /// <summary>
        /// The threshold items test IsEnableDigitalThreshold on the parent system, unlike the site
        /// waiting time item, which tests IsMotorola.
        /// </summary>
        public override bool IsActive()
        {
            hpdbDepartment hpdb_dept = (this.owner as hpdbDepartment);
            hpdbSystem hpdb_sys = (hpdb_dept.ParentSystem as hpdbSystem);
            return (hpdb_dept.GroupType.IsSite() && hpdb_sys.SystemType.IsEnableDigitalThreshold());
        }
    }

    public class SiteP25ThresholdLevelItem : P25ThresholdLevelItem
    {
        public SiteP25ThresholdLevelItem(SntlDB_Node owner)
            : base(owner)
        {

        }
        /// <summary>
        /// Same rule as SiteP25ThresholdModeItem: the department is a site and its parent system
        /// enables the digital threshold.
        /// </summary>
        public override bool IsActive()
        {
            hpdbDepartment hpdb_dept = (this.owner as hpdbDepartment);
            hpdbSystem hpdb_sys = (hpdb_dept.ParentSystem as hpdbSystem);
            return (hpdb_dept.GroupType.IsSite() && hpdb_sys.SystemType.IsEnableDigitalThreshold());
        }
    }
}

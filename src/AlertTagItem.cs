/*
 * Declares the emergency alert tone and light options, each a subclass of its ordinary alert
 * option that only sets its title and narrows when it is active. Both classes repeat the same list
 * of six system types, so changing that set means editing both IsActive bodies.
 */
namespace HomePatrol_Sentinel
{
    /*=============================================================================
     * 
     * [TYPE]
     *   District          => DistrictOptionItem, AlertToneOptionItem, AlertLightOptionItem
     *   System(Trunk)     => SiteOptionItem, AlertToneOptionItem, AlertLightOptionItem
     *   System(Convendal) => ConventionalOptionItem
     *   Site              => AlertToneOptionItem, AlertLightOptionItem
     *   Tgid              => TgidOptionItem
     * 
     *===========================================================================*/
    #region EmergencyAlertToneOptionItem
    public class EmergencyAlertToneOptionItem : AlertToneOptionItem
    {
        public EmergencyAlertToneOptionItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Emergency Alert Tone";
        }

        public override bool IsActive()
        {
            // The owner is read as an hpdbSystem, so this option sits on system nodes. Motorola,
            // Edacs, MotoTrbo, DmrOneFrequency, NxdnTrunk and NxdnOneFrequency give true, and any
            // other type gives false.
            hpdbSystem System = owner as hpdbSystem;
            SystemTypes type = System.SystemTypes;

            return ((type == SystemTypes.Motorola) ||
                (type == SystemTypes.Edacs) ||
                (type == SystemTypes.MotoTrbo) ||
                (type == SystemTypes.DmrOneFrequency) ||
                (type == SystemTypes.NxdnTrunk) ||
                (type == SystemTypes.NxdnOneFrequency));
        }
    }
    #endregion

    #region EmergencyAlertLightOptionItem
    public class EmergencyAlertLightOptionItem : AlertLightOptionItem
    {
        public EmergencyAlertLightOptionItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Emergency Alert Light";
        }

        public override bool IsActive()
        {
            // This is the same six-type test as the tone option, so for a given system the light
            // and tone options are active together.
            hpdbSystem System = owner as hpdbSystem;
            SystemTypes type = System.SystemTypes;

            return ((type == SystemTypes.Motorola) ||
                (type == SystemTypes.Edacs) ||
                (type == SystemTypes.MotoTrbo) ||
                (type == SystemTypes.DmrOneFrequency) ||
                (type == SystemTypes.NxdnTrunk) ||
                (type == SystemTypes.NxdnOneFrequency));
        }
    }
    #endregion
}

using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The type of a system (P25, Motorola, EDACS, conventional ...). It is read from the system
    /// record and only read afterwards; the type of a system cannot be changed in the editor.
    /// </summary>
    public class SystemTypeItem : ListItem
    {
        public SystemTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Fixed;
            TitleName = "System Type";
            table = SystemTypeList.GetParameterTable();
            // A system whose record carries no known type takes the kind of the record itself.
            DefaultIndex = SystemTypeList.IndexOf((owner is hpdbConventional) ? SystemTypes.Conventional : SystemTypes.P25Standard);
        }

        public SystemTypes SystemType
        {
            get
            {
                int index = DefaultIndex;
                if (0 <= value && value < table.Length)
                {
                    index = value;
                }
                return SystemTypeList.GetSystemType(index);
            }
        }

        /// <summary>
        /// The type is fixed by the database, so the editor never changes it.
        /// </summary>
        public override bool FromGui(string a)
        {
            return true;
        }

        public bool IsConventional()
        {
            return SystemType == SystemTypes.Conventional;
        }

        public bool IsTrunk()
        {
            return !IsConventional();
        }

        public bool IsMotorola()
        {
            return SystemType == SystemTypes.Motorola;
        }

        public bool IsEdcas()
        {
            return SystemType == SystemTypes.Edacs;
        }

        /// <summary>
        /// The P25 digital threshold applies to the P25 types and to Motorola systems, which may
        /// carry P25 voice.
        /// </summary>
        public bool IsEnableDigitalThreshold()
        {
            switch (SystemType)
            {
                case SystemTypes.P25Standard:
                case SystemTypes.P25X2_TDMA:
                case SystemTypes.P25OneFrequency:
                case SystemTypes.Motorola:
                    return true;
                default:
                    return false;
            }
        }
    }

    /// <summary>
    /// System type codes of the database files, with the text shown for each. Row n stands for
    /// types[n].
    /// </summary>
    internal static class SystemTypeList
    {
        static ParameterTable[] table = new ParameterTable[]
        {
            new ParameterTable("P25Standard", "P25 Standard"),
            new ParameterTable("P25X2_TDMA", "P25 X2-TDMA"),
            new ParameterTable("P25OneFrequency", "P25 One Frequency"),
            new ParameterTable("Motorola", "Motorola"),
            new ParameterTable("MotoTrbo", "MotoTRBO"),
            new ParameterTable("DmrOneFrequency", "DMR One Frequency"),
            new ParameterTable("NxdnTrunk", "NXDN Trunk"),
            new ParameterTable("NxdnOneFrequency", "NXDN One Frequency"),
            new ParameterTable("Edacs", "EDACS"),
            new ParameterTable("Ltr", "LTR"),
            new ParameterTable("Conventional", "Conventional"),
            new ParameterTable("Provoice", "ProVoice"),
            new ParameterTable("Analog", "Analog"),
        };

        static SystemTypes[] types = new SystemTypes[]
        {
            SystemTypes.P25Standard,
            SystemTypes.P25X2_TDMA,
            SystemTypes.P25OneFrequency,
            SystemTypes.Motorola,
            SystemTypes.MotoTrbo,
            SystemTypes.DmrOneFrequency,
            SystemTypes.NxdnTrunk,
            SystemTypes.NxdnOneFrequency,
            SystemTypes.Edacs,
            SystemTypes.Ltr,
            SystemTypes.Conventional,
            SystemTypes.Provoice,
            SystemTypes.Analog,
        };

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        public static SystemTypes GetSystemType(int index)
        {
            return types[index];
        }

        public static int IndexOf(SystemTypes type)
        {
            return Array.IndexOf(types, type);
        }
    }
}

using System;
using System.Globalization;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A talkgroup ID and its text forms. Files hold the decimal number, "i" and a decimal number
    /// for an individual call, the block-fleet-subfleet text of a Motorola Type I ID, or the AFS
    /// text of a partial EDACS ID. The screen form follows the system type and the TGID formats
    /// chosen in Database (Motorola/P25/DMR decimal or hex, EDACS AFS or decimal).
    /// </summary>
    public class TgidClass
    {
        private HpDB_Node owner;

        /// <summary>
        /// EDACS AFS: agency 0-15 (4 bits), fleet 0-15 (4 bits), subfleet 0-7 (3 bits).
        /// </summary>
        const int EdacsMaximum = 2047;
        const int Maximum = 16777215;

        public int Value { get; set; }
        /// <summary>
        /// 0 for a whole ID; for EDACS, 1 when only agency and fleet are given and 2 when only the
        /// agency is given.
        /// </summary>
        public int Partial { get; set; }
        public bool I_Call { get; set; }
        /// <summary>
        /// Motorola Type I ID text, or null for any other ID.
        /// </summary>
        public string MotTypeI_Id { get; set; }

        public TgidClass(HpDB_Node owner)
        {
            this.owner = owner;
            Value = 0;
            Partial = 0;
            I_Call = false;
            MotTypeI_Id = null;
        }

        private SystemTypes SystemType
        {
            get
            {
                return (owner != null) ? owner.SystemTypes : SystemTypes.P25Standard;
            }
        }

        private bool IsMotFormatSystem()
        {
            switch (SystemType)
            {
                case SystemTypes.P25Standard:
                case SystemTypes.P25X2_TDMA:
                case SystemTypes.P25OneFrequency:
                case SystemTypes.Motorola:
                case SystemTypes.MotoTrbo:
                case SystemTypes.DmrOneFrequency:
                    return true;
                default:
                    return false;
            }
        }

        public string ToString(bool bHpdbFormat)
        {
            if (I_Call)
            {
                return "i" + Value.ToString();
            }
            if (MotTypeI_Id != null)
            {
                return MotTypeI_Id;
            }
            if (Partial != 0)
            {
                return ToAfsString();
            }
            if (bHpdbFormat)
            {
                return Value.ToString();
            }
            if (SystemType == SystemTypes.Edacs && Database.EdcTgidFormat == EdcTgidFormat.Afs)
            {
                return ToAfsString();
            }
            if (IsMotFormatSystem() && Database.MotTgidFormat == MotTgidFormat.Hex)
            {
                return Value.ToString("X");
            }
            return Value.ToString();
        }

        /// <summary>
        /// "AA-FFS"; a partial ID leaves out the subfleet ("AA-FF") or fleet and subfleet ("AA-").
        /// </summary>
        private string ToAfsString()
        {
            int agency = (Value >> 7) & 0x0F;
            int fleet = (Value >> 3) & 0x0F;
            int subfleet = Value & 0x07;
            switch (Partial)
            {
                case 1:
                    return agency.ToString("00") + "-" + fleet.ToString("00");
                case 2:
                    return agency.ToString("00") + "-";
                default:
                    return agency.ToString("00") + "-" + fleet.ToString("00") + subfleet.ToString();
            }
        }

        /// <summary>
        /// Parses the file form (bHpdbFormat) or the screen form. Nothing is changed when the text
        /// is not a valid ID.
        /// </summary>
        public bool TryParse(string sz, bool bHpdbFormat)
        {
            if (sz == null)
            {
                return false;
            }
            string text = sz.Trim();
            if (text.Length == 0)
            {
                return false;
            }

            int number;
            // Individual call: "i" and a decimal unit ID.
            if (text[0] == 'i' || text[0] == 'I')
            {
                if (int.TryParse(text.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out number) && number <= Maximum)
                {
                    Set(number, 0, true, null);
                    return true;
                }
                return false;
            }

            if (text.IndexOf('-') >= 0)
            {
                string[] parts = text.Split('-');
                // Block-fleet-subfleet of a Motorola Type I system.
                if (parts.Length == 3)
                {
                    foreach (string part in parts)
                    {
                        if (!int.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                        {
                            return false;
                        }
                    }
                    Set(0, 0, false, text);
                    return true;
                }
                if (parts.Length == 2)
                {
                    return TryParseAfs(parts[0], parts[1]);
                }
                return false;
            }

            bool parsed;
            if (!bHpdbFormat && IsMotFormatSystem() && Database.MotTgidFormat == MotTgidFormat.Hex)
            {
                parsed = int.TryParse(text, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out number);
            }
            else
            {
                parsed = int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out number);
            }
            int max = (SystemType == SystemTypes.Edacs) ? EdacsMaximum : Maximum;
            if (!parsed || number > max)
            {
                return false;
            }
            Set(number, 0, false, null);
            return true;
        }

        /// <summary>
        /// "AA-FFS", "AA-FF" or "AA-": agency 0-15, fleet 0-15, subfleet 0-7.
        /// </summary>
        private bool TryParseAfs(string szAgency, string szRest)
        {
            int agency;
            int fleet = 0;
            int subfleet = 0;
            int partial;

            if (!int.TryParse(szAgency, NumberStyles.None, CultureInfo.InvariantCulture, out agency) || agency > 15)
            {
                return false;
            }
            if (szRest.Length == 0)
            {
                partial = 2;
            }
            else if (szRest.Length == 2)
            {
                if (!int.TryParse(szRest, NumberStyles.None, CultureInfo.InvariantCulture, out fleet) || fleet > 15)
                {
                    return false;
                }
                partial = 1;
            }
            else if (szRest.Length == 3)
            {
                if (!int.TryParse(szRest.Substring(0, 2), NumberStyles.None, CultureInfo.InvariantCulture, out fleet) || fleet > 15)
                {
                    return false;
                }
                if (!int.TryParse(szRest.Substring(2), NumberStyles.None, CultureInfo.InvariantCulture, out subfleet) || subfleet > 7)
                {
                    return false;
                }
                partial = 0;
            }
            else
            {
                return false;
            }
            Set((agency << 7) | (fleet << 3) | subfleet, partial, false, null);
            return true;
        }

        private void Set(int value, int partial, bool icall, string typeI)
        {
            Value = value;
            Partial = partial;
            I_Call = icall;
            MotTypeI_Id = typeI;
        }
    }
}

/*
 * Frequency cell whose stored value is in thousandths of the displayed number, e.g. 12500 shows as
 * "12.500". Input is accepted only within an adjustable inclusive range, by default 5000 to 100000
 * stored units, which is 5.000 to 100.000 as shown.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class FreqKHzItem : FrequencyItem
    {
        /// <summary>
        /// These bounds are compared against stored units (the displayed value times 1000), not
        /// against the typed number.
        /// </summary>
        protected uint min = 5000;
        protected uint max = 100000;

        //============================================================================
        // Constructor
        //============================================================================
        public FreqKHzItem(SntlDB_Node owner)
            : base(owner)
        {
        }
        //==========================================================================
        // Access
        //==========================================================================
        public uint Min
        {
            get { return min; }
            set { min = value; }
        }
        public uint Max
        {
            get { return max; }
            set { max = value; }
        }

        //==========================================================================
        // Conversion
        //==========================================================================
        public override String ToString()
        {
            uint MHz, kHz;
            MHz = (uint)(Frequency / 1000);
            kHz = (uint)(Frequency % 1000);
            // The remainder is padded to three digits: 12005 splits into 12 and 5 and shows as
            // "12.005".
            String sz = String.Format("{0:D}.{1:D3}", MHz, kHz);
            return sz;
        }

        public override bool FromGui(String sz)
        {
            decimal DecValue;
            if(decimal.TryParse(sz, out DecValue))
            {
                // Capping the input below 4,000,000 keeps the product below 4,000,000,000, which
                // fits in a uint, so the cast cannot overflow; negative numbers are refused here
                // too.
                if( new decimal(0) <= DecValue && DecValue < new decimal(4000000))
                {
                    // The cast drops any fraction past the third decimal, so "12.3456" becomes
                    // 12345.
                    uint Data = (uint)(DecValue*new decimal(1000.0));

                    // With the default bounds, "4.9" (4900) is refused and "100" (100000) is
                    // accepted.
                    if (min <= Data && Data <= max)
                    {
                        if( Frequency != Data)
                        {
                            Frequency = Data;
                            owner.Modified = true;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        //==============================================================
        // Interface
        //==============================================================
        public override bool IsValidated(String sz)
        {
            decimal DecValue;
            if(decimal.TryParse(sz, out DecValue))
            {
                if( new decimal(0) <= DecValue && DecValue < new decimal(4000000))
                {
                    uint freq = (uint)(DecValue*new decimal(1000.0));

                    if (min <= freq && freq <= max)
                    {
                        return true;
                    }
                }
            }

            // Every refusal shows the same message, whether the text did not parse, fell outside
            // the outer bound or fell outside min and max.
            SentinelMessage.Show(SntlMsgId.InvalidFrequency);
            return false;
        }
    }
}

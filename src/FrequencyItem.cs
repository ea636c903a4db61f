/*
 * Input cell holding one frequency as an unsigned integer in millionths of the shown number, so
 * 154325000 is shown as "154.325000". The raw integer text is the database form, while user text
 * is converted and validated through FrequencyLib, with the Accept0MHz flag passed along to allow
 * zero. Subclasses override the text conversions, and Compare orders items by active state and
 * then by value.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class FrequencyItem : ItemClass
    {
        /// <summary>
        /// Shared with subclasses, which read and write it directly in their own units.
        /// </summary>
        protected uint Frequency;

        public bool Accept0MHz { get; set; }

        //==========================================================================
        // Constructor
        //==========================================================================
        public FrequencyItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Input;
            this.TitleName = "Frequency";
            this.Accept0MHz = false;
        }

        public FrequencyItem(SntlDB_Node owner, bool bAccept0MHz)
            : base(owner)
        {
            ItemType = ItemType.Input;
            this.TitleName = "Frequency";
            this.Accept0MHz = bAccept0MHz;
        }

        //==========================================================================
        // Access
        //==========================================================================
        internal uint Value
        {
            get { return Frequency; }
            set { Frequency = value; }
        }

        //==========================================================================
        // Conversion
        //==========================================================================
        public override String ToString()
        {
            uint MHz, kHz;
            MHz = (uint)(Frequency / 1000000);
            kHz = (uint)(Frequency % 1000000);
            // The remainder is padded to six digits, so 1000500 shows as "1.000500" and not
            // "1.500".
            String sz = String.Format("{0:D}.{1:D6}", MHz, kHz);
            return sz;
        }

        public override String ToHpdbString()
        {
            return Frequency.ToString();
        }

        public override void FromHpdb(String sz)
        {
            // Empty or null input stores 0, and so does any text that is not a plain unsigned
            // integer.
            if(String.IsNullOrEmpty(sz) ) sz = "0";
            uint value;
            if( uint.TryParse(sz, out value) )
            {
                Frequency = value;
            }
            else
            {
                Frequency = 0;
            }
        }

        /// <summary>
        /// Parses the same way as FromHpdb but returns the number instead of storing it.
        /// </summary>
        protected virtual uint Parse(String sz)
        {
            uint data = 0;

            if(String.IsNullOrEmpty(sz) ) sz = "0";
            uint value;
            if( uint.TryParse(sz, out value) )
            {
                data = value;
            }
            return data;
        }

        public override bool FromGui(String sz)
        {
            decimal DecValue;
            if(decimal.TryParse(sz, out DecValue))
            {
                uint Data = FrequencyLib.ToUInt32(DecValue);

                // Validation runs on the converted number; only an accepted value is stored, and
                // owner.Modified is set only when it differs from the current one.
                if( FrequencyLib.IsValidated(Data, Accept0MHz))
                {
                    if ( Frequency != Data)
                    {
                        Frequency = Data;
                        owner.Modified = true;
                    }
                    return true;
                }
            }
            return false;
        }

        //==============================================================
        // Interface
        //==============================================================
        public override int GetWidth()
        {
            return 11;
        }
        
        public override bool IsValidated(String data)
        {
            bool bResult;
            bResult = FrequencyLib.IsValidated(data, Accept0MHz);

            if( bResult == false )
            {
                SentinelMessage.Show(SntlMsgId.InvalidFrequency);
            }
            return bResult;
        }

        public override int Compare(ItemClass item)
        {
            var item1 = item as FrequencyItem;
            // Anything that is not a FrequencyItem, including null, makes this item count as the
            // greater one.
            if (item1 == null)
                return 1;

            bool bActive = IsActive();
            bool b1Active = item1.IsActive();

            // Inactive items sort before active ones and are all equal to each other; only two
            // active items are compared by stored number.
            if( !bActive && !b1Active ) return 0;
            if( !bActive ) return -1;
            if( !b1Active ) return 1;

            if (Value > item1.Value)
                return 1;
            if( Value < item1.Value)
                return -1;
            return 0;
        }
    }
}

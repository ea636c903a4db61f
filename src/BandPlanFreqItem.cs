/*
 * Frequency cell that checks its range on the text as typed, through FrequencyLib.IsInRange,
 * rather than on the converted number as the base item does. Whether zero is accepted follows the
 * Accept0MHz flag passed to the constructor.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class BandPlanFreqItem : FrequencyItem
    {
        //==========================================================================
        // Constructor
        //==========================================================================
        public BandPlanFreqItem(SntlDB_Node owner)
            : base(owner)
        {
        }

        public BandPlanFreqItem(SntlDB_Node owner, bool bAccept0MHz)
            : base(owner, bAccept0MHz)
        {
        }
        //==========================================================================
        // Conversion
        //==========================================================================
        public override bool FromGui(String sz)
        {
            decimal DecValue;
            if(decimal.TryParse(sz, out DecValue))
            {
                uint Data = FrequencyLib.ToUInt32(DecValue);

                // The range check runs on the original string sz; the converted Data is only
                // stored, and the owner is marked modified only when the stored value actually
                // changes.
                if( FrequencyLib.IsInRange(sz, Accept0MHz))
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
        public override bool IsValidated(String data)
        {
            bool bResult;
            bResult = FrequencyLib.IsInRange(data, Accept0MHz);

            // Refused text also shows the invalid-frequency message to the user.
            if( bResult == false )
            {
                SentinelMessage.Show(SntlMsgId.InvalidFrequency);
            }
            return bResult;
        }
    }
}

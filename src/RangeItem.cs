/*
 * Holds a range as a decimal with one stored decimal place in HPDB text. Display multiplies the
 * stored value by 1.609, and GUI input is divided by 1.609 before it is stored. Parsed input is
 * rounded to one decimal and must lie within Minimum to Maximum.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class RangeItem : TextboxItem
    {
        decimal value;
        decimal Minimum = 0.0M;
        decimal Maximum = 9654.0M;
        public RangeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Range";
        }
        public RangeItem(SntlDB_Node owner, string Title)
           : base(owner)
        {
            TitleName = Title;
        }
        public override String ToHpdbString()
        {
            return value.ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
        }
        public override void FromHpdb(String sz)
        {
            decimal.TryParse(sz, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value);
        }

        public decimal Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }
        public override String ToString()
        {
            return (value * 1.609M).ToString( "F1");
        }
        public override bool FromGui(string sz)
        {
            decimal ret;
            if (TryParse(sz, out ret ))
            {
                ret /= 1.609M;
                // A change smaller than 0.1 stored units is discarded entirely: value is not
                // updated and Modified is not raised. The method still returns true.
                if (0.1M <= Math.Abs(ret - value))
                {
                    value = ret;
                    owner.Modified = true;
                }
                return true;
            }
            return false;
        }
        public override int GetWidth()
        {
            return 6;
        }
        public override bool IsValidated(String sz)
        {
            decimal dst = value;
            bool bValidate = TryParse(sz, out dst);
            if (false == bValidate)
            {
                // Limits apply to the typed text before the 1.609 division, so the message shows
                // the bounds for what the user types.
                string error_message = "(" + Title + " =  " + Minimum.ToString("F1") + " - " + Maximum.ToString("F1") + ")" ;
                SentinelMessage.Show(SntlMsgId.OverLimit, error_message);
            }
            return bValidate;
        }
        bool TryParse(string sz, out decimal out_value)
        {
            bool bParse = false;
            out_value = 0;
            decimal dst;
            if (decimal.TryParse(sz, out dst))
            {
                // Adding 0.05 and truncating to tenths rounds half up. For example, 12.34 becomes
                // 12.3, and 12.35 becomes 124 tenths, which is 12.4.
                long tmp = (long)((dst + 0.05M) * 10);
                dst = (decimal)tmp;
                dst /= 10.0M;
                if ((Minimum <= dst) && (dst <= Maximum))
                {
                    out_value = dst;
                    bParse = true;
                }
            }
            return bParse;
        }
        /// <summary>
        /// The ordering rules match LocationItem.Compare: inactive items sort first, and active
        /// items compare by value.
        /// </summary>
        public override int Compare(ItemClass item)
        {
            RangeItem left = this;
            RangeItem right = item as RangeItem;
            if (null == right)
            {
                return 1;
            }

            bool left_active = left.IsActive();
            bool right_active = right.IsActive();
            if ((false == left_active) && (false == right_active))
            {
                return 0;
            }

            if (false == left_active)
            {
                return -1;
            }

            if (false == right_active)
            {
                return 1;
            }
            return decimal.Compare(left.Value, right.Value);
        }
    }
}

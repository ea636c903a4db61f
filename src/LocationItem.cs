/*
 * Holds one latitude or longitude in decimal degrees. It converts GUI text in either decimal or
 * degrees-minutes-seconds form, and writes HPDB text as six decimals in the invariant culture.
 * Text containing a space is parsed as DMS by GpsDms, and any other text as a plain decimal.
 * CheckLimits allows ±90 for latitude and ±180 for longitude. GpsDms converts in both directions
 * using an integer count of milliseconds of arc, 3,600,000 per degree.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class LocationItem : TextboxItem
    {
        decimal value;
        bool bLatitude;
        public LocationItem(SntlDB_Node owner)
            : base(owner)
        {
            // This constructor treats the item as a latitude for parsing and limits.
            TitleName = "Location";
            bLatitude = true;
        }
        public LocationItem(SntlDB_Node owner, bool bLatitude)
           : base(owner)
        {
            this.bLatitude = bLatitude;
            if (bLatitude)
            {
                TitleName = "Latitude";
            }
            else
            {
                TitleName = "Longitude";
            }
        }
        public override String ToString()
        {
            String sz;
            if (Database.LocationFormat == LocFormat.Dms)
            {
                sz = GpsDms.ToDmsString(value);
            }
            else
            {
                sz = value.ToString("F6");
            }
            return sz;
        }
        public override String ToHpdbString()
        {
            return value.ToString("F6", System.Globalization.CultureInfo.InvariantCulture);
        }
        public override void FromHpdb(String sz)
        {
            // On failure, decimal.TryParse sets value to 0.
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
        /// <summary>
        /// Text that fails to parse or is out of range yields 0 rather than an error; reporting bad
        /// input is left to IsValidated.
        /// </summary>
        public decimal Parse(string a)
        {
            decimal c = 0;
            decimal value = 0;
            bool bParse = false;
            string trim = a.Trim();

            if (-1 != trim.IndexOf(' '))
            {
                bParse = GpsDms.TryDmsParse(trim, out value, bLatitude);
            }
            else
            {
                bParse = decimal.TryParse(trim, out value);
            }
            if (bParse && CheckLimits(value))
            {
                c = value;
            }
            return c;
        }
        /// <summary>
        /// The parsed value is always stored. Modified is raised only when the change exceeds
        /// 0.000002 degrees, so moving from 35.000000 to 35.000001 is not flagged.
        /// </summary>
        public override bool FromGui(string a)
        {
            decimal b = Parse(a);
            decimal c = Math.Abs(this.value - b);
            this.value = b;
            if ( 0.000002M < c)
            {
                owner.Modified = true;
            }
            return true;
        }
        public override int GetWidth()
        {
            return 13;
        }
        public override bool IsValidated(String data)
        {
            bool bValidate = false;
            decimal new_value;

            string trim = data.Trim();
            if (-1 != trim.IndexOf(' '))
            {

                bValidate = GpsDms.TryDmsParse(trim, out new_value, bLatitude);
            }
            else
            {
                bValidate = decimal.TryParse(trim, out new_value);
            }
            if (bValidate)
            {
                bValidate = CheckLimits(new_value);
            }
            if (!bValidate)
            {
                SentinelMessage.Show(SntlMsgId.OverLimit);
            }
            return bValidate;
        }
        bool CheckLimits( decimal loc)
        {
            bool bValidate = false;
            if ( bLatitude )
            {
                if ((-90.0M <= loc) && (loc <= 90.0M))
                {
                    bValidate = true;
                }
            }
            else
            {
                if ((-180.0M <= loc) && (loc <= 180.0M))
                {
                    bValidate = true;
                }
            }
            return bValidate;
        }
        /// <summary>
        /// A non-LocationItem argument sorts this item after it. Inactive items sort before active
        /// ones, two inactive items compare equal, and two active items compare by value.
        /// </summary>
        public override int Compare(ItemClass item)
        {
            LocationItem left = this;
            LocationItem right = item as LocationItem;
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
    
    public static class GpsDms
    {
        public static String ToDmsString(decimal degree)
        {
            double d = (double)degree;

            bool bNegitive = (d < 0);
            d = Math.Abs(d);
            // Clamping at 360 keeps 360 × 3,600,000 = 1,296,000,000 inside int range.
            if (360 < d)
            {
                d = 360;
            }
            // Adding 5 milliseconds before the split rounds to the nearest hundredth of a second,
            // and integer division carries any overflow upward. Worked case: 35.5 gives
            // 127,800,005, which yields 35°, 30', 0 s and 5 ms; 5 ms / 10 = 0, so the output is
            // "35 30'00.00".
            int c_60 = ((int)(d * 3600000)) + 5;
            int deg = ((int)(d));
            int min = (c_60 - deg * 3600000) / 60000;
            int sec = (c_60 - deg * 3600000 - min * 60000) / 1000;
            int msec = (c_60 - deg * 3600000 - min * 60000 - sec * 1000);
            msec /= 10;

            string neg;
            if (bNegitive)
            {
                neg = "-";
            }
            else
            {
                neg = "";
            }

            string sz = neg + deg + " " + min.ToString("d2") + "'" + sec.ToString("d2") + "." + msec.ToString("d2");
            return sz;
        }
        public static bool TryDmsParse(string sz, out decimal ret, bool bLatitude)
        {
            ret = 0;
            bool bParse = false;
            int deg = 0;
            int min = 0;
            decimal sec = 0;

            // "35 30'15.5" splits into "35", "30" and "15.5". Two separators in a row leave an
            // empty piece, which fails to parse.
            string[] pieces = sz.Split(' ', '\'');
            
            bParse = (1 <= pieces.Length) && (pieces.Length <= 3);
            
            if (1 <= pieces.Length)
            {
                bParse &= Int32.TryParse(pieces[0], out deg);
            }
            if (2 <= pieces.Length)
            {
                bParse &= Int32.TryParse(pieces[1], out min);
            }
            if (3 <= pieces.Length)
            {
                bParse &= decimal.TryParse(pieces[2], out sec);
            }
            if (false == bParse)
            {
                return false;
            }

            if (bLatitude)
            {
                // Only the whole degrees are range-checked here; the caller rechecks the final
                // value with CheckLimits.
                if ((-90 > deg) || (90 < deg))
                {
                    return false;
                }
            }
            else
            {
                if ((-180 > deg) || (180 < deg))
                {
                    return false;
                }
            }
            if ((60 <= min) || ( 60 <= sec ))
            {
                return false;
            }
            // The sign is read from the text, so "-0 30" still comes out negative even though it
            // parses as 0 degrees.
            bool neg = 0 <= pieces[0].IndexOf("-");
            if (neg)
            {
                deg = Math.Abs(deg);
            }
            // Worked case: 35°, 30', 15.5 s gives 127,815,500 ms, and dividing by 3,600,000 gives
            // 35.504306 after rounding. Seconds beyond whole milliseconds are truncated.
            int val = (deg * 3600000 + min * 60000 + ((int)(sec * 1000.0M)));
            ret = (decimal)val;
            ret = ret / 3600000.0M;
            ret = Math.Round(ret, 6);
            if (neg)
            {
                ret = 0 - ret;
            }
            bParse = true;
            return bParse;
        }
    }
}

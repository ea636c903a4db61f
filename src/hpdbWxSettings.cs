/*
 * Defines setting items for power save, user range, and the weather SAME ID and FIPS code, each
 * built on a shared item base. UserRangeItem keeps a table index and derives miles from it, so the
 * order of its table matters. WxFipsCodeItem stores an int and treats any value outside 0 to
 * 999999, including its -1 default, as not used, which it shows and writes as six dashes. Text
 * input is checked by IsValidated, which accepts only six digits or the dashes and reports
 * anything else through a message.
 */
using System;

namespace HomePatrol_Sentinel
{
    //***********
    // UBCD3600 Specific Parameters.
    // MiscSettings.
    // Power Save.
    //***********
    public class DispPowerSaveItem : OnOffItem
    {
        /// <summary>
        /// Passes the title and true to OnOffItem, which defines what the flag means.
        /// </summary>
        public DispPowerSaveItem(SntlDB_Node owner)
            : base(owner, "Power Save", true)
        {
        }
    } // public class DispPowerSaveItem : OnOffItem


    //***********
    // UBCD3600 Specific Parameters.
    // MiscSettings.
    // Range
    //***********
    static class UserRangeList
    {
        public static ParameterTable[] GetParameterTable() { return table; }

        /// <summary>
        /// Holds 101 rows from 0.0 to 50.0 miles in 0.5-mile steps, so row n stands for n times 0.5
        /// miles. Value depends on this, so rows must not be reordered, inserted or dropped. Each
        /// display string also gives the distance in km.
        /// </summary>
        private static ParameterTable[] table = new ParameterTable[] {
            new ParameterTable("0.0", "0.0 km (0.0 mile)"),
            new ParameterTable("0.5", "0.8 km (0.5 mile)"),
            new ParameterTable("1.0", "1.6 km (1.0 mile)"),
            new ParameterTable("1.5", "2.4 km (1.5 mile)"),
            new ParameterTable("2.0", "3.2 km (2.0 mile)"),
            new ParameterTable("2.5", "4.0 km (2.5 mile)"),
            new ParameterTable("3.0", "4.8 km (3.0 mile)"),
            new ParameterTable("3.5", "5.6 km (3.5 mile)"),
            new ParameterTable("4.0", "6.4 km (4.0 mile)"),
            new ParameterTable("4.5", "7.2 km (4.5 mile)"),
            new ParameterTable("5.0", "8.0 km (5.0 mile)"),
            new ParameterTable("5.5", "8.8 km (5.5 mile)"),
            new ParameterTable("6.0", "9.7 km (6.0 mile)"),
            new ParameterTable("6.5", "10.5 km ( 6.5 mile)"),
            new ParameterTable("7.0", "11.3 km ( 7.0 mile)"),
            new ParameterTable("7.5", "12.1 km ( 7.5 mile)"),
            new ParameterTable("8.0", "12.9 km ( 8.0 mile)"),
            new ParameterTable("8.5", "13.7 km ( 8.5 mile)"),
            new ParameterTable("9.0", "14.5 km ( 9.0 mile)"),
            new ParameterTable("9.5", "15.3 km ( 9.5 mile)"),
            new ParameterTable("10.0", "16.1 km (10.0 mile)"),
            new ParameterTable("10.5", "16.9 km (10.5 mile)"),
            new ParameterTable("11.0", "17.7 km (11.0 mile)"),
            new ParameterTable("11.5", "18.5 km (11.5 mile)"),
            new ParameterTable("12.0", "19.3 km (12.0 mile)"),
            new ParameterTable("12.5", "20.1 km (12.5 mile)"),
            new ParameterTable("13.0", "20.9 km (13.0 mile)"),
            new ParameterTable("13.5", "21.7 km (13.5 mile)"),
            new ParameterTable("14.0", "22.5 km (14.0 mile)"),
            new ParameterTable("14.5", "23.3 km (14.5 mile)"),
            new ParameterTable("15.0", "24.1 km (15.0 mile)"),
            new ParameterTable("15.5", "24.9 km (15.5 mile)"),
            new ParameterTable("16.0", "25.7 km (16.0 mile)"),
            new ParameterTable("16.5", "26.5 km (16.5 mile)"),
            new ParameterTable("17.0", "27.4 km (17.0 mile)"),
            new ParameterTable("17.5", "28.2 km (17.5 mile)"),
            new ParameterTable("18.0", "29.0 km (18.0 mile)"),
            new ParameterTable("18.5", "29.8 km (18.5 mile)"),
            new ParameterTable("19.0", "30.6 km (19.0 mile)"),
            new ParameterTable("19.5", "31.4 km (19.5 mile)"),
            new ParameterTable("20.0", "32.2 km (20.0 mile)"),
            new ParameterTable("20.5", "33.0 km (20.5 mile)"),
            new ParameterTable("21.0", "33.8 km (21.0 mile)"),
            new ParameterTable("21.5", "34.6 km (21.5 mile)"),
            new ParameterTable("22.0", "35.4 km (22.0 mile)"),
            new ParameterTable("22.5", "36.2 km (22.5 mile)"),
            new ParameterTable("23.0", "37.0 km (23.0 mile)"),
            new ParameterTable("23.5", "37.8 km (23.5 mile)"),
            new ParameterTable("24.0", "38.6 km (24.0 mile)"),
            new ParameterTable("24.5", "39.4 km (24.5 mile)"),
            new ParameterTable("25.0", "40.2 km (25.0 mile)"),
            new ParameterTable("25.5", "41.0 km (25.5 mile)"),
            new ParameterTable("26.0", "41.8 km (26.0 mile)"),
            new ParameterTable("26.5", "42.6 km (26.5 mile)"),
            new ParameterTable("27.0", "43.4 km (27.0 mile)"),
            new ParameterTable("27.5", "44.2 km (27.5 mile)"),
            new ParameterTable("28.0", "45.1 km (28.0 mile)"),
            new ParameterTable("28.5", "45.9 km (28.5 mile)"),
            new ParameterTable("29.0", "46.7 km (29.0 mile)"),
            new ParameterTable("29.5", "47.5 km (29.5 mile)"),
            new ParameterTable("30.0", "48.3 km (30.0 mile)"),
            new ParameterTable("30.5", "49.1 km (30.5 mile)"),
            new ParameterTable("31.0", "49.9 km (31.0 mile)"),
            new ParameterTable("31.5", "50.7 km (31.5 mile)"),
            new ParameterTable("32.0", "51.5 km (32.0 mile)"),
            new ParameterTable("32.5", "52.3 km (32.5 mile)"),
            new ParameterTable("33.0", "53.1 km (33.0 mile)"),
            new ParameterTable("33.5", "53.9 km (33.5 mile)"),
            new ParameterTable("34.0", "54.7 km (34.0 mile)"),
            new ParameterTable("34.5", "55.5 km (34.5 mile)"),
            new ParameterTable("35.0", "56.3 km (35.0 mile)"),
            new ParameterTable("35.5", "57.1 km (35.5 mile)"),
            new ParameterTable("36.0", "57.9 km (36.0 mile)"),
            new ParameterTable("36.5", "58.7 km (36.5 mile)"),
            new ParameterTable("37.0", "59.5 km (37.0 mile)"),
            new ParameterTable("37.5", "60.3 km (37.5 mile)"),
            new ParameterTable("38.0", "61.1 km (38.0 mile)"),
            new ParameterTable("38.5", "61.9 km (38.5 mile)"),
            new ParameterTable("39.0", "62.8 km (39.0 mile)"),
            new ParameterTable("39.5", "63.6 km (39.5 mile)"),
            new ParameterTable("40.0", "64.4 km (40.0 mile)"),
            new ParameterTable("40.5", "65.2 km (40.5 mile)"),
            new ParameterTable("41.0", "66.0 km (41.0 mile)"),
            new ParameterTable("41.5", "66.8 km (41.5 mile)"),
            new ParameterTable("42.0", "67.6 km (42.0 mile)"),
            new ParameterTable("42.5", "68.4 km (42.5 mile)"),
            new ParameterTable("43.0", "69.2 km (43.0 mile)"),
            new ParameterTable("43.5", "70.0 km (43.5 mile)"),
            new ParameterTable("44.0", "70.8 km (44.0 mile)"),
            new ParameterTable("44.5", "71.6 km (44.5 mile)"),
            new ParameterTable("45.0", "72.4 km (45.0 mile)"),
            new ParameterTable("45.5", "73.2 km (45.5 mile)"),
            new ParameterTable("46.0", "74.0 km (46.0 mile)"),
            new ParameterTable("46.5", "74.8 km (46.5 mile)"),
            new ParameterTable("47.0", "75.6 km (47.0 mile)"),
            new ParameterTable("47.5", "76.4 km (47.5 mile)"),
            new ParameterTable("48.0", "77.2 km (48.0 mile)"),
            new ParameterTable("48.5", "78.0 km (48.5 mile)"),
            new ParameterTable("49.0", "78.8 km (49.0 mile)"),
            new ParameterTable("49.5", "79.6 km (49.5 mile)"),
            new ParameterTable("50.0", "80.5 km (50.0 mile)"),
        };
    }

    /// <summary>
    /// Stores the selected row index in value, like other list items, and adds lookup by display
    /// text and a reading in miles.
    /// </summary>
    public class UserRangeItem : ListItem
    {
        public UserRangeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Range";
            // Index 0 is the 0.0-mile row.
            DefaultIndex = 0;
            table = UserRangeList.GetParameterTable();
        }//public UserRangeItem(SntlDB_Node owner)

        /// <summary>
        /// Compares the text with each row's szDisp and stores the first matching index. Text that
        /// matches no row leaves the current value unchanged. Matching is exact, so spacing and
        /// case must agree with the table.
        /// </summary>
        public void Parse(string a)
        {
            for (int n = 0; n < table.Length; n++)
            {
                if (table[n].szDisp == a)
                {
                    this.value = n;
                    break;
                }
            }
        } // public void Parse(string a)

        public decimal Value
        {
            // Converts the index back to miles; for example, index 7 gives 7 × 0.5 = 3.5, which
            // matches the "3.5" row.
            get { return (decimal)value * (decimal)0.5; }
        }

        /// <summary>
        /// Trim removes whitespace at both ends, not only at the end, before the base class parses
        /// the text.
        /// </summary>
        public override void FromHpdb(string sz)
        {
            // trim trail.
            base.FromHpdb(sz.Trim());
        } // public override void FromHpdb(string sz)

    } // public class UserRangeItem : ListItem


    //***********
    // WX Setting.
    // Manual/search/all channel.
    // SAME Same ID.
    //***********
    public class WxSameIdItem : NumericalItem
    {
        public WxSameIdItem(SntlDB_Node owner)
            : base(owner)
        {
            // The accepted range is 1 to 5 through MinValue and MaxValue, while value starts at
            // Default, 0.
            TitleName = "ID";

            Default = 0;
            value = Default;

            MaxValue = 5;
            MinValue = 1;
        }//public WxSameIdItem(SntlDB_Node owner)
    } // public class WxSameIdItem : NumericalItem


    //***********
    // WX Setting.
    // Manual/search/all channel.
    // SAME FIPS CODE.
    //***********
    public class WxFipsCodeItem : NumericalItem
    {
        // New value for FIPS_CODE not used.
        public const int INVALID = -1;
        /// <summary>
        /// min and max bound the six-digit codes; both IsValid overloads use them, and they are set
        /// below as MinValue and MaxValue.
        /// </summary>
        public const int min = 0;
        public const int max = 999999;
        /// <summary>
        /// Six dashes, the same width as a valid code, stand for an unused code in both display and
        /// HPDB text.
        /// </summary>
        public const string notUsed = "------";
        public WxFipsCodeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "FIPS ccde";

            // Starting at INVALID (-1), below min, makes a new item read as not used, so ToString
            // gives "------" until a code is set.
            Default = (int)WxFipsCodeItem.INVALID;
            value = Default;
            MinValue = (int)WxFipsCodeItem.min;
            MaxValue = (int)WxFipsCodeItem.max;
        }//public WxFipsCodeItem(SntlDB_Node owner)

        /// <summary>
        /// Accepts text that int.TryParse reads as an integer from 0 to 999999. Default parsing
        /// also allows a leading sign or surrounding spaces, and no length is checked here, so "42"
        /// passes; IsValidated adds the six-character rule.
        /// </summary>
        public bool IsValid(string s)
        {
            bool b = false;

            int n;
            if ((int.TryParse(s, out n)
                && (WxFipsCodeItem.min <= n && n <= WxFipsCodeItem.max)))
            {
                b = true;
            }

            return b;
        } // public bool IsValid(string s)

        public bool IsValid()
        {
            // Checks the stored value rather than text, so -1 or anything above 999999 counts as
            // not used.
            int n = this.value;
            return !((n < WxFipsCodeItem.min) || WxFipsCodeItem.max < n);
        }

        public override string ToString()
        {
            // IF [FIPS CODE] is Not Used, Diplay "------".
            string s = WxFipsCodeItem.notUsed;


            if (IsValid() == true)
            {
                // "d06" pads with zeros to six digits; for example, 1234 becomes "001234".
                s = this.value.ToString("d06");
            }

            return s;
        }//public override string ToString()

        //==========
        // For Only HPDB.
        //==========
        public override string ToHpdbString()
        {
            // HPDB output uses the same text as the display, so an unused code is written as six
            // dashes.
            return this.ToString();
        }//public override string ToHpdbString()

        public override bool IsValidated(string sz)
        {
            bool b = false;
            // Only six-character input is considered: "------" and "012345" pass, while "12345"
            // fails the length check even though its value is in range.
            if (sz.Length == 6)
            {
                if (sz == WxFipsCodeItem.notUsed)
                {
                    b = true;
                }
                else if (IsValid(sz) == true)
                {
                    b = true;
                }
            }

            if (b == false)
            {
                // Builds a hint of the form (Title = Minimum - Maximum or "------"), with both
                // limits zero-padded to six digits, and shows it with the over-limit message. b
                // stays false, so the caller sees the rejection.
                string szMessage = "("
                    + Title + " = "
                    + Minimum.ToString("d06")
                    + " - " + Maximum.ToString("d06")
                    + " or \"------\")";

                SentinelMessage.Show(SntlMsgId.OverLimit, szMessage);
            }

            return b;
        } // public override bool IsValidated(string sz)

        public override int GetWidth()
        {
            // Six characters, the length of a padded code or of the dashes.
            return 6;
        } // public override int GetWidth()

    } // public class WxFipsCodeItem : NumericalItem


} // namespace HomePatrol_Sentinel

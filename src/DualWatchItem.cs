/*
 * Defines setting items that each pair a title and a default row with a table of choices, plus one
 * free-text item and several numeric items with ranges. Each ListItem subclass sets TitleName,
 * DefaultIndex and table in its constructor, and it takes the table from a static list class
 * paired with it. Fixed lists are array initialisers. Lists that hold a numeric run, such as
 * priority channels, key beep, volume, squelch and the AGC settings, are built by makeList on the
 * first GetParameterTable call and then cached in the static field. All items of one kind get the
 * same array instance. DefaultIndex is a position in that array, so it has to stay below the
 * array's length.
 */
namespace HomePatrol_Sentinel
{
    public class DualWatchItem : ListItem
    {
        /// <summary>
        /// The caller supplies the title, so one class can serve more than one dual-watch setting.
        /// Default row 0 is Off.
        /// </summary>
        public DualWatchItem(SntlDB_Node owner, string Title)
            : base(owner)
        {
            TitleName = Title;
            DefaultIndex = 0;
            table = DualWatchList.GetParameterTable();
        }
    }

    static class DualWatchList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Off", "Off"),
            new ParameterTable("DND", "DND"),
            new ParameterTable("Priority", "Priority")
        };

        /// <summary>
        /// Returns the static array itself, so every DualWatchItem shares the same three rows.
        /// </summary>
        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class PriorityIntervalItem : ListItem
    {
        public PriorityIntervalItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Priority Interval";
            // Default row 1 is the entry '2' shown as 2sec, because the table starts at 1 second
            // in row 0.
            DefaultIndex = 1;
            table = PriorityIntervalList.GetParameterTable();
        }
    }

    static class PriorityIntervalList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("1", "1sec" ),
            new ParameterTable("2", "2sec" ),
            new ParameterTable("3", "3sec" ),
            new ParameterTable("4", "4sec" ),
            new ParameterTable("5", "5sec" ),
            new ParameterTable("6", "6sec" ),
            new ParameterTable("7", "7sec" ),
            new ParameterTable("8", "8sec" ),
            new ParameterTable("9", "9sec" ),
            new ParameterTable("10", "10sec" ),

        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class PriorityMaxChannelItem : ListItem
    {
        public PriorityMaxChannelItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Max Channels/Priority Scan";
            // Row 99 is the last of the 100 rows that makeList builds, which is the entry '100'.
            DefaultIndex = 99;
            table = PriorityMaxChannelList.GetParameterTable();
        }
    }

    static class PriorityMaxChannelList
    {
        /// <summary>
        /// Stays null until the first GetParameterTable call fills it.
        /// </summary>
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            // The table is built only once. Every later call returns the same array.
            if (table == null) makeList();
            return table; 
        }

        static void makeList()
        {
            table = new ParameterTable[100];
            // The counter runs from 1 to 100 while the rows run from 0 to 99, so row k holds k+1.
            // For example, row 0 holds '1' and row 99 holds '100'.
            for (uint i = 1; i <= 100; i++)
            {
                table[i - 1] = new ParameterTable(i.ToString(), i.ToString());
            }
        }

    }

    public class WxPriorityModeItem : ListItem
    {
        public WxPriorityModeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "WX Priority Mode";
            DefaultIndex = 0;
            table = WxPriorityModeList.GetParameterTable();
        }
    }

    static class WxPriorityModeList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Off", "Off"),
            new ParameterTable("Priority", "Priority")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }


    public class SearchKeyItem : ListItem
    {
        /// <summary>
        /// The caller picks both the title and the default, so Initial must be a valid row of
        /// SearchKeyList, from 0 to 12.
        /// </summary>
        public SearchKeyItem(SntlDB_Node owner, string Title, int Initial)
            : base(owner)
        {
            TitleName = Title;
            DefaultIndex = Initial;
            table = SearchKeyList.GetParameterTable();
        }
    }

    static class SearchKeyList
    {
        /// <summary>
        /// Row 0 is Off, and rows 1 to 10 are Custom0 to Custom9, whose labels match the 'Custom 0'
        /// to 'Custom 9' labels in DlgCustomSearch. ToneOut is row 11 and CloseCall is row 12.
        /// </summary>
        static ParameterTable[] table =
        {
            new ParameterTable("Off", "None"),
            new ParameterTable("Custom0", "Custom 0"),
            new ParameterTable("Custom1", "Custom 1"),
            new ParameterTable("Custom2", "Custom 2"),
            new ParameterTable("Custom3", "Custom 3"),
            new ParameterTable("Custom4", "Custom 4"),
            new ParameterTable("Custom5", "Custom 5"),
            new ParameterTable("Custom6", "Custom 6"),
            new ParameterTable("Custom7", "Custom 7"),
            new ParameterTable("Custom8", "Custom 8"),
            new ParameterTable("Custom9", "Custom 9"),
            new ParameterTable("ToneOut", "Tone Out"),
            new ParameterTable("CloseCall", "Close Call")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class KeyBeepeItem : ListItem
    {
        /// <summary>
        /// Initial must be between 0 and 16. Row 0 is Off, rows 1 to 15 are volume levels and row
        /// 16 is Auto.
        /// </summary>
        public KeyBeepeItem(SntlDB_Node owner, int Initial)
            : base(owner)
        {
            TitleName = "Key Beepe";
            DefaultIndex = Initial;
            table = KeyBeepeList.GetParameterTable();
        }
    }

    static class KeyBeepeList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            if (table == null) makeList();
            return table; 
        }

        static void makeList()
        {
            uint i;

            i = 0;
            table = new ParameterTable[17];
            // The post-increment writes row 0 and leaves i at 1, so the loop below starts at row
            // 1.
            table[i++] = new ParameterTable("Off", "Off");

            // The loop exits with i at 16, which is where Auto is written, and that fills all 17
            // rows.
            for (; i <= 15; i++)
            {
                table[i] = new ParameterTable(i.ToString(), "Volume " + i.ToString());
            }

            table[i] = new ParameterTable("Auto", "Auto");
       }
    }

    public class VolumValueItem : ListItem
    {
        public VolumValueItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Volume";
            // Default row 8 is 'Volume 8', because row n holds level n.
            DefaultIndex = 8;
            table = VolumValueList.GetParameterTable();
        }
    }

    static class VolumValueList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            if (table == null) makeList();
            return table;
         }

        static void makeList()
        {
            uint i;

            i = 0;
            table = new ParameterTable[16];
            // Row 0 keeps the token '0' but is labelled Off rather than with a volume label.
            table[i++] = new ParameterTable("0", "Off");

            // Rows 1 to 15 hold levels 1 to 15, which fills the rest of the 16-row table.
            for (i = 1; i <= 15; i++)
            {
                table[i] = new ParameterTable(i.ToString(), "Volume " + i.ToString());
            }
        }
    }

    public class SquelchValueItem : ListItem
    {
        public SquelchValueItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Squelch";
            // Default row 2 is 'Squelch 2'.
            DefaultIndex = 2;
            table = SquelchValueList.GetParameterTable();
        }
    }

    static class SquelchValueList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable()
        {
            if (table == null) makeList();
            return table; 
        }

        static void makeList()
        {
            uint i;

            i = 0;
            table = new ParameterTable[16];
            // Row 0 keeps the token '0' but is labelled Open.
            table[i] = new ParameterTable("0", "Open");

            for (i = 1; i <= 14; i++)
            {
                table[i] = new ParameterTable(i.ToString(), "Squelch " + i.ToString());
            }

            // The loop leaves i at 15, so the last row has the token '15' and is labelled Tight
            // rather than Squelch 15.
            table[i] = new ParameterTable(i.ToString(), "Tight");
        }
    }

    public class GpsFormatItem : ListItem
    {
        public GpsFormatItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Gps Format";
            DefaultIndex = 0;
            table = GpsFormatList.GetParameterTable();
        }

        /// <summary>
        /// Converts between the item's value and LocFormat. A value of 1 reads as Deg and any other
        /// value reads as Dms, matching the table, where row 0 is DMS and row 1 is Decimal. Setting
        /// anything other than Deg stores 0.
        /// </summary>
        public LocFormat LocationFormat
        {
            set
            {
                if (value == LocFormat.Deg) this.value = 1;
                else this.value = 0;
            }

            get 
            { 
                if (this.value == 1) return LocFormat.Deg;
                else return LocFormat.Dms;
            }
        }
    }

    static class GpsFormatList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("DMS", "DMS : DDD MM'SS.ss"),
            new ParameterTable("Decimal", "DEG : DDD.dddddd"),

        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class GpsBaudrateItem : ListItem
    {
        public GpsBaudrateItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Gps Baud Rate";
            // Default row 1 is 4800, and row 0 is Off.
            DefaultIndex = 1;
            table = GpsBaudrateList.GetParameterTable();
        }
    }

    static class GpsBaudrateList
    {
        static ParameterTable[] table = 
        {
            new ParameterTable("Off", "Off"),
            new ParameterTable("4800", "4800bps"),
            new ParameterTable("9600", "9600bps"),
            new ParameterTable("19200", "19200bps"),
            new ParameterTable("38400", "38400bps"),
            new ParameterTable("57600", "57600bps"),
            new ParameterTable("115200", "115200bps"),
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class GpsUnitItem : ListItem
    {
        public GpsUnitItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Gps Unit";
            DefaultIndex = 0;
            table = GpsUnitList.GetParameterTable();
        }
    }

    static class GpsUnitList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("mile", "mile"),
            new ParameterTable("km", "km")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class ScanDisplayModeItem : ListItem
    {
        public ScanDisplayModeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Display Mode";
            DefaultIndex = 0;
            table = ScanDisplayModeList.GetParameterTable();
        }
    }

    static class ScanDisplayModeList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Mode 1", "Mode 1 (Normal Mode)"),
            new ParameterTable("Mode 2", "Mode 2 (Unit ID Mode)"),
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class BacklightDimmerItem : ListItem
    {
        public BacklightDimmerItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Dimmer";
            // Default row 3 is High, the last of the four rows.
            DefaultIndex = 3;
            table = BacklightDimmerList.GetParameterTable();
        }
    }

    static class BacklightDimmerList
    {
        static ParameterTable[] table = 
        {
            new ParameterTable("Off", "Off"),
            new ParameterTable("Low", "Low"),
            new ParameterTable("Middle", "Middle"),
            new ParameterTable("High", "High")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class BacklightTimerEventItem : ListItem
    {
        public BacklightTimerEventItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Backlight Timer";
            // Default row 1 is 30sec.
            DefaultIndex = 1;
            table = BacklightTimerList.GetParameterTable();
        }
    }

    static class BacklightTimerList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("10", "10sec"),
            new ParameterTable("30", "30sec"),
            new ParameterTable("60", "60sec"),
            new ParameterTable("Infinite", "Infinite")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class BacklightEvent4SquelchItem : ListItem
    {
        public BacklightEvent4SquelchItem(SntlDB_Node owner, string Title)
            : base(owner)
        {
            // The caller supplies the title. Rows 0 to 3 are Off, 5sec, 10sec and Open Squelch.
            TitleName = Title;
            DefaultIndex = 0;
            table = BacklightEvent4SquelchList.GetParameterTable();
        }
    }

    static class BacklightEvent4SquelchList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Off", "Off"),
            new ParameterTable("5", "5sec"),
            new ParameterTable("10", "10sec"),
            new ParameterTable("OpenSquelch", "Open Squelch")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class BacklightEvent4KeyPressItem : ListItem
    {
        public BacklightEvent4KeyPressItem(SntlDB_Node owner, string Title)
            : base(owner)
        {
            // The caller supplies the title. This table is the squelch-event table without its
            // Open Squelch row.
            TitleName = Title;
            DefaultIndex = 0;
            table = BacklightEvent4KeyPressList.GetParameterTable();
        }
    }

    static class BacklightEvent4KeyPressList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("Off", "Off"),
            new ParameterTable("5", "5sec"),
            new ParameterTable("10", "10sec")
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class AgcAnalogResponseTimeItem : ListItem
    {
        public AgcAnalogResponseTimeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "AGC Analog Response Time";
            // Default row 4 is the '0' entry, the middle of nine rows that run from -4 to +4.
            DefaultIndex = 4;
            table = AgcAnalogResponseTimeList.GetParameterTable();
        }
    }

    static class AgcAnalogResponseTimeList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            if (table == null) makeList();
            return table; 
        }

        static void makeList()
        {
            uint i;
            int j;

            i = 0;
            table = new ParameterTable[9];
            // The negative values fill rows 0 to 3, with the same string as token and label. For
            // example, row 0 holds '-4'.
            for (j=-4; j<=-1; j++)
            {
                table[i] = new ParameterTable(j.ToString(), j.ToString());
                i++;
            }

            // Zero is written separately so that it gets no plus sign.
            table[i++] = new ParameterTable("0", "0");

            for (j=1; j<=4; j++)
            {
                // The positive rows keep a bare token but have a plus in the label. For example,
                // the token '2' has the label '+2'.
                table[i] = new ParameterTable(j.ToString(), "+" + j.ToString());
                i++;
            }
        }

    }

    public class AgcAnalogReferenceTimeItem : ListItem
    {
        public AgcAnalogReferenceTimeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Agc Analog Reference Time";
            // Default row 5 is the '0' entry of eleven rows that run from -5 to +5.
            DefaultIndex = 5;
            table = AgcAnalogReferenceTimeList.GetParameterTable();
        }
    }

    static class AgcAnalogReferenceTimeList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            if (table == null) makeList();
            return table;
        }

        static void makeList()
        {
            uint i;
            int j;

            i = 0;
            // The eleven rows are five negatives, zero and five positives. The loop bounds must
            // stay in step with this size, or a write lands outside the array.
            table = new ParameterTable[11];
            for (j = -5; j <= -1; j++)
            {
                table[i] = new ParameterTable(j.ToString(), j.ToString());
                i++;
            }

            table[i++] = new ParameterTable("0", "0");

            for (j = 1; j <= 5; j++)
            {
                table[i] = new ParameterTable(j.ToString(), "+" + j.ToString());
                i++;
            }
        }
    }

    public class AgcAnalogGainRangeItem : ListItem
    {
        public AgcAnalogGainRangeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Agc Analog Gain Range";
            // Default row 6 is '6', because this table runs from 0 to 15 and row n holds n.
            DefaultIndex = 6;
            table = AgcAnalogGainRangeList.GetParameterTable();
        }
    }

    static class AgcAnalogGainRangeList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            if (table == null) makeList();
            return table;
        }

        static void makeList()
        {
            uint i;

            i = 0;
            table = new ParameterTable[16];

            for (i = 0; i <= 15; i++)
            {
                table[i] = new ParameterTable(i.ToString(), i.ToString());
            }
        }
    }

    public class AgcDigitalResponseTimeItem : ListItem
    {
        public AgcDigitalResponseTimeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "AGC Digital Response Time";
            // Default row 8 is the '0' entry of seventeen rows that run from -8 to +8.
            DefaultIndex = 8;
            table = AgcDigitalResponseTimeList.GetParameterTable();
        }
    }

    static class AgcDigitalResponseTimeList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            if (table == null) makeList();
            return table; 
        }

        static void makeList()
        {
            uint i;
            int j;

            i = 0;
            // The 17 rows are 8 negatives, zero and 8 positives.
            table = new ParameterTable[17];
            for (j = -8; j <= -1; j++)
            {
                table[i] = new ParameterTable(j.ToString(), j.ToString());
                i++;
            }

            table[i++] = new ParameterTable("0", "0");

            for (j = 1; j <= 8; j++)
            {
                table[i] = new ParameterTable(j.ToString(), "+" + j.ToString());
                i++;
            }
        }

    }

    public class AgcDigitalReferenceTimeItem : ListItem
    {
        public AgcDigitalReferenceTimeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Agc Digital Reference Time";
            // Default row 5 is the '0' entry, and the table matches the analog reference table row
            // for row.
            DefaultIndex = 5;
            table = AgcDigitalReferenceTimeList.GetParameterTable();
        }
    }

    static class AgcDigitalReferenceTimeList
    {
        static ParameterTable[] table = null;

        public static ParameterTable[] GetParameterTable() 
        {
            if (table == null) makeList();
            return table;
        }

        static void makeList()
        {
            uint i;
            int j;

            i = 0;
            table = new ParameterTable[11];
            for (j = -5; j <= -1; j++)
            {
                table[i] = new ParameterTable(j.ToString(), j.ToString());
                i++;
            }

            table[i++] = new ParameterTable("0", "0");

            for (j = 1; j <= 5; j++)
            {
                table[i] = new ParameterTable(j.ToString(), "+" + j.ToString());
                i++;
            }
        }
    }

    public class OwnersInfoItem : TextboxItem
    {
        public OwnersInfoItem(SntlDB_Node owner, string initial)
            : base(owner)
        {
            TitleName = "";
            // The item has an empty title, and its text starts out as the caller's string.
            this.szBuff = initial;
        }

        /// <summary>
        /// Returns a fixed 24 in place of the base width.
        /// </summary>
        public override int GetWidth() { return 24; }
    }

    public class BatteryChargeItem : NumericalItem
    {
        public BatteryChargeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Battery Charge Time";
            this.Default = 14;
            // Default must be set before value copies it, so a new item starts at its default.
            // Here that is 14, the top of the range from 1 to 14.
            value = Default;
            this.MaxValue = 14;
            this.MinValue = 1;
        }
    }

    public class BatteryAlertIntervalItem : NumericalItem
    {
        public BatteryAlertIntervalItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Alert Interval";
            this.Default = 15;
            // Starts at 15, within the range from 1 to 60.
            value = Default;
            this.MaxValue = 60;
            this.MinValue = 1;
        }
    }

    public class BatteryAlertToneItem : ListItem
    {
        public BatteryAlertToneItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Alert Tone";
            DefaultIndex = 0;
            // Default row 0 is 640Hz.
            table = BatteryAlertToneList.GetParameterTable();
        }
    }

    static class BatteryAlertToneList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("640", "640Hz"),
            new ParameterTable("780", "780Hz"),
            new ParameterTable("920", "920Hz"),
            new ParameterTable("1060", "1060Hz"),
            new ParameterTable("1200", "1200Hz"),
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class BatteryLowVoltageItem : NumericalItem
    {
        public BatteryLowVoltageItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Battery Low Voltage(mV)";
            // The range is 3100 to 3400 with a default of 3300, in millivolts according to the
            // title.
            this.Default = 3300;
            value = Default;
            this.MinValue = 3100;
            this.MaxValue = 3400;
        }
    }

    public class BandDefaultsModulationItem : ListItem
    {
        public BandDefaultsModulationItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Modulation";
            // Default row 0 is AM. The tokens are the same modulation strings that the custom
            // search presets pass, such as AM and FMB.
            DefaultIndex = 0;
            table = BandDefaultsModulationList.GetParameterTable();
        }
    }

    static class BandDefaultsModulationList
    {
        static ParameterTable[] table =
        {
            new ParameterTable("AM", "AM"),
            new ParameterTable("NFM", "NFM"),
            new ParameterTable("FM", "FM"),
            new ParameterTable("WFM", "WFM"),
            new ParameterTable("FMB", "FMB"),
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }

    public class BandDefaultsStepItem : ListItem
    {
        public BandDefaultsStepItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Step";
            DefaultIndex = 0;
            // Default row 0 is 5000, labelled 5.000.
            table = BanndDefaultsStepList.GetParameterTable();
        }
    }

    static class BanndDefaultsStepList
    {
        /// <summary>
        /// The tokens are whole numbers, and each label is the same value divided by 1000 with
        /// three decimals. For example, 8333 is shown as 8.333.
        /// </summary>
        static ParameterTable[] table =
        {
            new ParameterTable("5000", "5.000"),
            new ParameterTable("6250", "6.250"),
            new ParameterTable("7500", "7.500"),
            new ParameterTable("8333", "8.333"),
            new ParameterTable("10000", "10.000"),
            new ParameterTable("12500", "12.500"),
            new ParameterTable("15000", "15.000"),
            new ParameterTable("20000", "20.000"),
            new ParameterTable("25000", "25.000"),
            new ParameterTable("50000", "50.000"),
            new ParameterTable("100000", "100.000"),
        };

        public static ParameterTable[] GetParameterTable() { return table; }
    }
}

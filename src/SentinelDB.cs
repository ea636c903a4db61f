/*
 * Defines the typed editor items that back the editing grid: free text, int and long numbers held
 * within a range, fixed choice lists and name tags. Each item loads its value with FromHpdb,
 * writes it with ToHpdbString, shows it with ToString, checks typed text with IsValidated (which
 * shows a message on failure) and commits text with FromGui. The text and number items set
 * owner.Modified only when the committed value actually changes. The dclv classes fix titles,
 * ranges, defaults or choice tables for particular fields, and each static list class holds the
 * table its item points at.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Holds a string exactly as given. The display form and the stored form are the same text, and
    /// there is no length or range check of its own.
    /// </summary>
    public class TextboxItem : ItemClass
    {
        protected string szBuff = "";  //表示テキスト（HPDB以外の文字列に対応するため）

        #region FucntionPublic
        public TextboxItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Input;
        }
        public TextboxItem(SntlDB_Node owner, string Title)
            : base(owner)
        {
            ItemType = ItemType.Input;
            TitleName = Title;
        }
        public override string ToString()
        {
            return szBuff;
        }
        public override string ToHpdbString()
        {
            return szBuff;
        }
        public override void FromHpdb(string sz)
        {
            szBuff = sz;
        }
        /// <summary>
        /// Always accepts the text. Modified is raised only on a real change, so committing the
        /// same text again leaves the owner unmodified; GetFormControl does this for every cell.
        /// </summary>
        public override bool FromGui(string sz)
        {
            if (szBuff != sz)
            {
                owner.Modified = true;

                szBuff = sz;
            }
            return true;
        }
        public override int GetWidth()
        {
            return 24;
        }
        /// <summary>
        /// Accepts only text that SntlLib.IsAsciiString approves and shows InvalidAscii otherwise.
        /// CellValidating cancels the edit when this returns false.
        /// </summary>
        public override bool IsValidated(string data)
        {
            bool valid = SntlLib.IsAsciiString(data);
            if (!valid)
            {
                SentinelMessage.Show(SntlMsgId.InvalidAscii);
            }

            return valid;
        }
        #endregion
    }

    /// <summary>
    /// Integer item bounded by MinValue..MaxValue, which is 0..255 unless a subclass resets it.
    /// Default (-1) is what gets shown when the value lies outside that range.
    /// </summary>
    public class NumericalItem : TextboxItem
    {
        protected int MinValue = 0;
        protected int Default = -1;
        protected int MaxValue = 255;
        protected int value;

        #region FunctionPublic
        public NumericalItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Input;
        }
        public int Maximum
        {
            get
            {
                return MaxValue;
            }
        }
        public int Minimum
        {
            get
            {
                return MinValue;
            }
        }
        public int GetItemValue()
        {
            return value;
        }
        /// <summary>
        /// Out-of-range assignments are dropped silently and the old value stays. With the range
        /// 0..255, setting Value = 300 changes nothing.
        /// </summary>
        public int Value
        {
            get
            {
                return value;
            }

            set
            {
                if (MinValue <= value && value <= MaxValue)
                {
                    this.value = value;
                }
            }
        }
        /// <summary>
        /// A value outside the range renders as Default. For example, a stored 300 with the range
        /// 0..255 shows "-1".
        /// </summary>
        public override string ToString()
        {            
            string temp_String = Default.ToString();

            if (MinValue <= value && value <= MaxValue)
            {
                temp_String = value.ToString();
            }

            if (temp_String == null)
            {
                temp_String = Default.ToString();
            }

            return temp_String;
        }
        public override string ToHpdbString()
        {
            return ToString();
        }
        /// <summary>
        /// Resets to Default first, so unparsable text such as "" or "abc" leaves Default. A parsed
        /// number is stored without the range check, and ToString then shows Default in its place.
        /// </summary>
        public override void FromHpdb(string sz)
        {
            value = Default;

            int n;
            if (int.TryParse(sz, out n))
            {
                value = n;
            }
        }
        /// <summary>
        /// Non-numeric or out-of-range text returns false and changes nothing. CellPaste reports
        /// that result as a paste error.
        /// </summary>
        public override bool FromGui(string sz)
        {
            int n;
            if (int.TryParse(sz, out n) && (MinValue <= n && n <= Maximum))
            {
                if (value != n)
                {
                    owner.Modified = true;

                    value = n;
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Uses the same parse and range test as FromGui, but shows OverLimit with the title and
        /// range appended, for example "(Title = 0 - 255)".
        /// </summary>
        public override bool IsValidated(string sz)
        {
            bool valid = false;
            int n;
            if (int.TryParse(sz, out n) && (MinValue <= n && n <= MaxValue))
            {
                valid = true;
            }

            if (!valid)
            {
                string msg = "(" + Title + " = " + Minimum + " - " + Maximum + ")";
                SentinelMessage.Show(SntlMsgId.OverLimit, msg);
            }

            return valid;
        }
        /// <summary>
        /// Width is the longest of the max, min and title strings, with a floor of 5. For 0..255
        /// and a 4-letter title: "255" gives 3, the title raises it to 4, and the floor makes it 5.
        /// </summary>
        public override int GetWidth()
        {
            string size1 = MaxValue.ToString();
            string size2 = MinValue.ToString();
            int width = Math.Max(size1.Length, size2.Length);
            width = Math.Max(width, Title.Length);
            width = Math.Max(width, 5);

            return width;
        }
        /// <summary>
        /// Orders by value, with inactive items placed before active ones. Anything that is not a
        /// NumericalItem returns 1, so this item counts as the larger one.
        /// </summary>
        public override int Compare(ItemClass item)
        {
            NumericalItem num = item as NumericalItem;
            if (num == null)
            {
                return 1;
            }

            bool act1 = IsActive();
            bool act2 = num.IsActive();

            //アクティブでないなら、とりあえずイーブンで
            //アクティブ化の時にソートしなおさないと微妙におかしくなるかも
            if (!act1 && !act2)
            {
                return 0;
            }
            else if (!act1)
            {
                return -1;
            }
            else if (!act2)
            {
                return 1;
            }

            return Value - num.Value;
        }
        #endregion
    }

    /// <summary>
    /// Duration in seconds, limited to 0..32768, with a default of 0.
    /// </summary>
    public class dclvDurationItem : NumericalItem
    {
        #region FunctionPublic
        public dclvDurationItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Duration";
            Default = 0;
            value = Default;
            MaxValue = 32768;
            MinValue = 0;
        }
        /// <summary>
        /// The display form adds the unit, so 30 shows as "30sec".
        /// </summary>
        public override string ToString()
        {
            string temp = base.ToString();

            return temp + "sec";
        }
        /// <summary>
        /// Calls base.ToString directly because NumericalItem.ToHpdbString would call this class's
        /// ToString and store "30sec". This way the stored form stays "30".
        /// </summary>
        public override string ToHpdbString()
        {
            return base.ToString();
        }
        #endregion 
    }

    /// <summary>
    /// Same contract as NumericalItem, but the value is stored as a long.
    /// </summary>
    public class LongNumericalItem : TextboxItem
    {
        protected long MinValue = 0;
        protected long Default = -1;
        protected long MaxValue = 255;
        protected long value;

        #region FunctionPublic
        public LongNumericalItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Input;
        }
        public long Maximum
        {
            get
            {
                return MaxValue;
            }
        }
        public long Minimum
        {
            get
            {
                return MinValue;
            }
        }
        public long GetItemValue()
        {
            return value;
        }
        public long Value
        {
            get
            {
                return value;
            }

            set
            {
                if (MinValue <= value && value <= MaxValue)
                {
                    this.value = value;
                }
            }
        }
        public override string ToString()
        {            
            string temp_String = Default.ToString();

            if (MinValue <= value && value <= MaxValue)
            {
                temp_String = value.ToString();
            }

            if (temp_String == null)
            {
                temp_String = Default.ToString();
            }

            return temp_String;
        }
        public override string ToHpdbString()
        {
            return ToString();
        }
        /// <summary>
        /// As in NumericalItem, unparsable text leaves Default, and parsed values are stored
        /// without the range check.
        /// </summary>
        public override void FromHpdb(string sz)
        {
            value = Default;

            long n;
            if (long.TryParse(sz, out n))
            {
                value = n;
            }
        }
        public override bool FromGui(string sz)
        {
            long n;
            if (long.TryParse(sz, out n) && (MinValue <= n && n <= Maximum))
            {
                if (value != n)
                {
                    owner.Modified = true;

                    value = n;
                }
                return true;
            }

            return false;
        }
        public override bool IsValidated(string sz)
        {
            bool valid = false;
            long n;
            if (long.TryParse(sz, out n) && (MinValue <= n && n <= MaxValue))
            {
                valid = true;
            }

            if (!valid)
            {
                string msg = "(" + Title + " = " + Minimum + " - " + Maximum + ")";
                SentinelMessage.Show(SntlMsgId.OverLimit, msg);
            }

            return valid;
        }
        public override int GetWidth()
        {
            string size1 = MaxValue.ToString();
            string size2 = MinValue.ToString();
            int width = Math.Max(size1.Length, size2.Length);
            width = Math.Max(width, Title.Length);
            width = Math.Max(width, 5);

            return width;
        }
        public override int Compare(ItemClass item)
        {
            LongNumericalItem num = item as LongNumericalItem;
            if (num == null)
            {
                return 1;
            }

            bool act1 = IsActive();
            bool act2 = num.IsActive();

            //アクティブでないなら、とりあえずイーブンで
            //アクティブ化の時にソートしなおさないと微妙におかしくなるかも
            if (!act1 && !act2)
            {
                return 0;
            }
            else if (!act1)
            {
                return -1;
            }
            else if (!act2)
            {
                return 1;
            }

            // A long difference cannot be returned as an int, so only its sign is passed on:
            // 5000000000 against 1 gives 1.
            long ret = Value - num.Value;
            if (ret > 0)
            {
                return 1;
            }
            else if (ret < 0)
            {
                return -1;
            }
            return 0;
        }
        #endregion
    }

    /// <summary>
    /// Hit counter limited to 0..1000000, with a default of 0.
    /// </summary>
    public class dclvHitCountItem : LongNumericalItem
    {
        #region FunctionPublic
        public dclvHitCountItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Hits Count";
            Default = 0;
            value = Default;
            MinValue = 0;
            MaxValue = 1000000;
        }
        #endregion 
    }

    public class dclvChannelTypeItem : ListItem
    {
        #region FunctionPublic
        public dclvChannelTypeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Type";
            DefaultIndex = 0;
            table = dclvSummerTypeList.GetParameterTable();
        }
        #endregion 
    }
    static class dclvSummerTypeList
    {
        /// <summary>
        /// The array is static, so one copy is shared by every item. GetParameterTable hands out
        /// this same array reference to each caller.
        /// </summary>
        static ParameterTable[] table = 
        {
            new ParameterTable("C", "Conventional"), 
            new ParameterTable("S", "Site Frequency") 
        };

        #region FunctionPublic
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        #endregion 
    }

    public class dclvSummerKnownItem : ListItem
    {
        #region FunctionPublic
        public dclvSummerKnownItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Known";
            DefaultIndex = 0;
            table = dclvSummerKnownList.GetParameterTable();
        }
        #endregion 
    }
    static class dclvSummerKnownList
    {
        static ParameterTable[] table = 
        {
            new ParameterTable("0", "New Found"), 
            new ParameterTable("1", "Known")
        };

        #region FunctionPublic
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        #endregion 
    }

    public class dclvSummerAvoidItem : CheckBoxItem
    {
        #region FunctionPublic
        public dclvSummerAvoidItem(SntlDB_Node owner)
            : base(owner, "Avoid", false)
        {
            table = dclvSummerAvoidList.GetParameterTable();
        }
        #endregion 
    }
    static class dclvSummerAvoidList
    {
        static ParameterTable[] table = 
        {
            new ParameterTable("0", "Off"), 
            new ParameterTable("1", "On") 
        };

        #region FunctionPublic
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        #endregion 
    }
    /// <summary>
    /// Name field capped at 64 characters; its validation also rejects empty text.
    /// </summary>
    public class NameTagItem : TextboxItem
    {
        #region FunctionPublic
        public NameTagItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Name";
            fleMaxLength = 64;
        }
        public override int GetWidth()
        {
            return 24;
        }
        /// <summary>
        /// Checks run in the order empty, length, ASCII, and stop at the first failure with that
        /// check's own message. The empty check comes first so Length is never read on null. With
        /// an owner whose Title is "Channel", an empty entry shows "Enter Channel Name.".
        /// </summary>
        public override bool IsValidated(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                string message = "Enter " + Title + ".";
                if (owner != null && !string.IsNullOrEmpty(owner.Title))
                {
                    message = "Enter " + owner.Title + " Name.";
                }
                SentinelMessage.Show(message);
                return false;
            }

            if (data.Length > fleMaxLength)
            {
                SentinelMessage.Show(SntlMsgId.OverLength);
                return false;
            }

            bool valid = SntlLib.IsAsciiString(data);
            if (!valid)
            {
                SentinelMessage.Show(SntlMsgId.InvalidAscii);
            }
            return valid;
        }
        #endregion
    }

    /// <summary>
    /// Favorites-list name that is displayed as "Full Database" when empty.
    /// </summary>
    public class dclvFavoritesListNameTag : NameTagItem
    {
        #region FunctionPublic
        public dclvFavoritesListNameTag(SntlDB_Node owner) : base(owner)
        {
        }

        /// <summary>
        /// Only the display form changes. ToHpdbString still returns the stored text, so an empty
        /// name is written as empty.
        /// </summary>
        public override string ToString()
        {
            string temp = base.ToString();

            if (temp == null || temp == "")
            {
                temp = "Full Database";
            }

            return temp;
        }
        #endregion
    }
}

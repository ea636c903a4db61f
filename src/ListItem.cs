/*
 * Fields whose value is an index into a table of choices, each with a display string and a
 * database string, plus a checkbox form with two choices. Any out-of-range index reads back as the
 * DefaultIndex entry, so a fresh or unmatched field shows the default. Text from the database or
 * the GUI is matched against the table to pick an index. Ordering compares indexes, so it follows
 * table order rather than text.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class ListItem : ItemClass
    {
        /// <summary>
        /// -1 means nothing has matched yet; ToString and ToHpdbString substitute DefaultIndex for
        /// it.
        /// </summary>
        protected int value = -1;
        public ListItem(SntlDB_Node owner) : base(owner)
        {
            ItemType = ItemType.List;
        }

        //
        // data <- file
        //
        public override string ToString()
        {
            int index = DefaultIndex; // unknown value <- default

            if (0 <= value && value < table.Length)
            {
                index = value; 
            }
            return table[index].szDisp;

        }
        public override string ToHpdbString()
        {
            int index = DefaultIndex; // unknown value <- default

            if (0 <= value && value < table.Length)
            {
                index = value;
            }
            return table[index].szHpdb;
        }
        public override void FromHpdb(string sz)
        {
            // An unmatched string leaves the previous index as it was, and a database load never
            // sets the owner's Modified flag.
            for (int i = 0; i < table.Length; i++)
            {
                if (table[i].szHpdb == sz)
                {
                    value = i;
                    return; // Complete
                }
            }
        }

        //
        // data -> GUI
        //
        public override bool FromGui(string a)
        {
            // Display text is matched first, case-insensitively; for example, "on" selects an
            // entry shown as "On".
            string sz = a.ToUpper();

            for (int i = 0; i < table.Length; i++)
            {
                if (table[i].szDisp.ToUpper() == sz)
                {
                    if (value != i)
                    {
                        if (owner != null) owner.Modified = true;
                        value = i;
                    }
                    return true;
                }
            }

            decimal number;
            // When no text matches, numeric input is matched to a numeric display entry within
            // 0.00001, so "5.0" selects an entry shown as "5". Modified is set only when the index
            // actually changes.
            if (decimal.TryParse(a, out number))
            {
                for (int i = 0; i < table.Length; i++)
                {
                    decimal tbl;
                    if (decimal.TryParse(table[i].szDisp, out tbl))
                    {
                        if (Math.Abs(number - tbl) <= (Decimal)0.00001)
                        {
                            if (value != i)
                            {
                                if (owner != null) owner.Modified = true;
                                value = i;
                            }
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public override int GetWidth()
        {
            return GetWidth(false);
        }
        public override int CellWidth
        {
            get { return GetWidth(true); }
        }

        private int GetWidth(bool bMultiLine)
        {
            int width = 0;

            if (bMultiLine)
            {
                // For multi-line cells the title can wrap at spaces, so only its longest word
                // counts. The width then grows to fit the longest choice and is held to at least
                // 8. For example, a "Location Control" title gives 7 here but 16 on a single line.
                string[] multi = TitleName.Split(new char[] { ' ' });
                foreach (string item in multi)
                {
                    width = Math.Max(item.Length, width);
                }
            }
            else
            {
                width = TitleName.Length;
            }

            foreach (ParameterTable item in table)
            {
                string sz = item.szDisp;
                if (sz.Length > width) width = sz.Length;
            }

            if (width < 8) width = 8;
            return width;
        }

        public override bool IsValidated(string data)
        {
            return true;
        }

        public override List<string> GetGuiChoices()
        {
            List<string> choice = new List<string>();
            foreach(ParameterTable item in table)
            {
                choice.Add(item.szDisp);
            }
            return choice;
        }

        public override int Compare(ItemClass item)
        {
            ListItem y = item as ListItem;

            if (y == null) { return 1; }

            bool xValid = IsActive();
            bool yValid = y.IsActive();

            if (!xValid && !yValid) { return 0; }
            if (!xValid) { return -1; }
            if (!yValid) { return 1; }

            // Subtracting indexes orders fields by table position, and an unset value of -1 sorts
            // before every entry.
            return this.value - y.value;
        }
    }

    public class CheckBoxItem : ListItem
    {
        public CheckBoxItem(SntlDB_Node owner, string title, bool initial)
            : base(owner)
        {
            ItemType = ItemType.Checked;
            // Index 0 means unchecked and index 1 means checked, which matches the Value and
            // Checked getters; DefaultIndex and the starting value both follow initial.
            table = OnOffList.GetParameterTable();
            TitleName = title;
            if (initial)
            {
                DefaultIndex = 1;
                base.value = 1;
            }
            else
            {
                DefaultIndex = 0;
                base.value = 0;
            }
        }
        // Compatibility
        public bool Value
        {
            get
            {
                return base.value != 0;
            }
            set
            {
                // Writes the index directly; unlike FromGui, this leaves the owner's Modified flag
                // untouched.
                if (value)
                {
                    base.value = 1;
                }
                else
                {
                    base.value = 0;
                }
            }
        }
        // Duplicate to Value, But gui convenience
        public bool Checked
        {
            get
            {
                return base.value != 0;
            }
            // Uses the same storage as Value, so setting either one changes both.
            set
            {
                if (value)
                {
                    base.value = 1;
                }
                else
                {
                    base.value = 0;
                }
            }
        }
    }
}

/*
 * Defines small setting items and choice tables used by profile nodes. TgidFormatEdaceItem maps a
 * stored list index to an EDACS TGID display format using TgidFormatEdaceList, whose row order
 * fixes that index. DummyItem, KeepingItem and ReserveItem fill record fields that the GUI does
 * not edit: DummyItem always emits a fixed string, KeepingItem writes back the text it read, and
 * ReserveItem always writes an empty field and drops what it reads. All three accept any GUI
 * input.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// EDACS TGID format
    /// </summary>
    public class TgidFormatEdaceItem : ListItem
    {
        public TgidFormatEdaceItem(SntlDB_Node owner) : base(owner)
        {
            TitleName = "EDACS TGID Format";
            DefaultIndex = 0;
            // Row 0 of the table is AFS and row 1 is DEC, matching the mapping in TgidFormat
            // below.
            table = TgidFormatEdaceList.GetParameterTable();
        }
        /// <summary>
        /// Hides any inherited TgidFormat member, so only a reference typed as TgidFormatEdaceItem
        /// reaches this property.
        /// </summary>
        new public EdcTgidFormat TgidFormat
        {
            get
            {
                // Any stored index other than 0 reads as decimal, so an out-of-range value such as
                // 5 still yields Dec.
                if (value == 0)
                {
                    return EdcTgidFormat.Afs;
                }
                else
                {
                    return EdcTgidFormat.Dec;
                }
            }
            set
            {
                // Only 0 or 1 is ever stored, keeping the index inside the two-row table.
                if (value == EdcTgidFormat.Afs)
                {
                    this.value = 0;
                }
                else
                {
                    this.value = 1;
                }
            }
        }
    }
    /// <summary>
    /// EDACS TGID format list
    /// </summary>
    internal static class TgidFormatEdaceList
    {
        /// <summary>
        /// Get EDACS TGID format list
        /// </summary>
        /// <returns>ParameterTable list</returns>
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
        /// <summary>
        /// EDACS TGID format list
        /// </summary>
        private static ParameterTable[] table =
        {
            new ParameterTable( "AFS", "AFS Format" ),
            new ParameterTable( "DEC", "Decimal" )
        };
    }
    /// <summary>
    /// Avoid list
    /// </summary>
    internal static class AvoidingList
    {
        /// <summary>
        /// Get Avoid list
        /// </summary>
        /// <returns>ParameterTable list</returns>
        public static ParameterTable[] GetParameterTable()
        {
            // Returns the shared static array itself, so changing an element changes it for every
            // caller.
            return table;
        }
        /// <summary>
        /// Avoid list
        /// </summary>
        private static ParameterTable[] table =
        {
            new ParameterTable( "Off", "-" ),
            new ParameterTable( "On", "Avoid" )
        };
    }
    /// <summary>
    /// Dummy Item
    /// </summary>
    public class DummyItem : ItemClass
    {
        /// <summary>
        /// Fixed output text; the parameterless constructor sets it to "Off".
        /// </summary>
        private string DummyResult = "";
        internal DummyItem(SntlDB_Node owner) : base(owner)
        {
            TitleName = "";
            DummyResult = "Off";
        }
        internal DummyItem(SntlDB_Node owner,string Title,string Value)
            : base(owner)
        {
            TitleName = Title;
            DummyResult = Value;
        }
        /// <summary>
        /// Always emits the fixed text regardless of anything read, so a field read from a file is
        /// replaced by this value on save.
        /// </summary>
        public override string ToHpdbString()
        {
            return DummyResult;
        }
        public override string ToString()
        {
            return DummyResult;
        }
        public override void FromHpdb(string sz)
        {
            // nothing to do
        }

        public override bool FromGui(string a)
        {
            return true;
        }

        /// <summary>
        /// Width follows the fixed text, e.g. 3 for "Off".
        /// </summary>
        public override int GetWidth()
        {
            return DummyResult.Length;
        }
        /// <summary>
        /// The fixed text is offered as the only choice.
        /// </summary>
        public override List<string> GetGuiChoices()
        {
            List<string> slist = new List<string>();
            slist.Add(DummyResult);
            return slist;
        }
        public override bool IsValidated(string data)
        {
            return true;
        }
    }
    /// <summary>
    /// Dummy Item (Keep current item)
    /// </summary>
    public class KeepingItem : TextboxItem
    {
        public KeepingItem(SntlDB_Node owner) : base(owner)
        {
            ItemType = ItemType.Input;
        }
        public KeepingItem(SntlDB_Node owner,string Title) : base(owner)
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
        /// <summary>
        /// Keeps the raw field so ToHpdbString writes it back exactly, preserving a value this
        /// class does not interpret.
        /// </summary>
        public override void FromHpdb(string sz)
        {
            szBuff = sz;
        }
        /// <summary>
        /// GUI input is accepted but not stored, so only file reads change szBuff.
        /// </summary>
        public override bool FromGui(string sz)
        {
            return true;
        }
        public override bool IsValidated(string data)
        {
            return true;
        }
    }
    /// <summary>
    /// Dummy Item (Reserve item)
    /// </summary>
    public class ReserveItem : TextboxItem
    {
        public ReserveItem(SntlDB_Node owner) : base(owner)
        {
            ItemType = ItemType.Input;
        }
        public override string ToString()
        {
            return "";
        }
        /// <summary>
        /// Always writes an empty field, which holds the column position in a record.
        /// </summary>
        public override string ToHpdbString()
        {
            return "";
        }
        public override void FromHpdb(string sz)
        {
            // nothing to do
        }
        public override bool FromGui(string sz)
        {
            return true;
        }
        public override bool IsValidated(string data)
        {
            return true;
        }
    }
}

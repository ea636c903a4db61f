/*
 * Base type for one editable field of a database node. It converts the value to and from the
 * database text and the GUI text, supplies a column title and width, and orders two fields. The
 * base class provides defaults for width, choices, activity and editor title, while subclasses
 * supply the conversions. Subclasses also set the owner's Modified flag when a GUI edit succeeds.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public abstract class ItemClass
    {
        public SntlDB_Node owner;
        public ItemType ItemType;
        /// <summary>
        /// DefaultIndex and table are filled in by list-style subclasses; each table entry holds a
        /// display string and a database string.
        /// </summary>
        protected int DefaultIndex;
        protected ParameterTable[] table;

        protected string fleTitleName;
        protected int fleMaxLength;

        public ItemClass(SntlDB_Node owner)
        {
            this.owner = owner;
            DuplicationLevel = DuplicateAlert.NoProblem;
            DuplicateIgnoreCase = false;
        }

        public abstract string ToHpdbString();
        public abstract void FromHpdb(string sz);

        public virtual string ToGuiString()
        {
            return ToString();
        }
        public abstract bool FromGui(string a);
        public abstract bool IsValidated(string data);

        public virtual string Title
        {
            get { return TitleName; }
            set { TitleName = value; }
        }
        protected string TitleName = "";
        public virtual int GetWidth()
        {
            return 0;
        }
        public virtual List<string> GetGuiChoices()
        {
            return null;
        }

        public virtual bool IsActive()
        {
            return true;
        }

        public virtual int MaxLength {
            // A zero fleMaxLength means no explicit limit was set, so the column width is used
            // instead.
            get { return fleMaxLength == 0 ? GetWidth() : fleMaxLength; }
        }
        public virtual int CellWidth {
            get { return MaxLength; }
        }
        public virtual string GetEditorTitle()
        {
            // Until SetEditorTitle supplies a non-null name, the editor shows the column title.
            return fleTitleName == null ? TitleName : fleTitleName;
        }
        public virtual void SetEditorTitle(string sz)
        {
            if (fleTitleName != sz)
            {
                fleTitleName = sz;
            }
        }

        public virtual int Compare(ItemClass y)
        {
            return Compare(this, y);
        }

        public static int Compare(ItemClass x, ItemClass y)
        {
            // A null y sorts before this field, and inactive fields sort before active ones. Two
            // inactive fields tie, so text is compared only when both are active, using
            // String.Compare with the current culture.
            if (y == null) { return 1; }

            bool xValid = x.IsActive();
            bool yValid = y.IsActive();

            if (!xValid && !yValid) { return 0; }
            if (!xValid) { return -1; }
            if (!yValid) { return 1; }

            return String.Compare(x.ToString(), y.ToString());
        }

        public DuplicateAlert DuplicationLevel{get;set;}
        public bool DuplicateIgnoreCase{get;set;}
    }
}

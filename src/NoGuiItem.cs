/*
 * Items whose values come only from files or code, never from GUI input: NoGuiItem marks them
 * Fixed, ignores GUI text and validates everything. TiemStampItem keeps a DateTime with several
 * text forms, ModelItem accepts one model text, and VersionItem checks a read version against a
 * minimum; both checks throw ApplicationException on a mismatch.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HomePatrol_Sentinel
{
    public abstract class NoGuiItem : ItemClass
    {
        public NoGuiItem(SntlDB_Node owner)
          : base(owner)
        {
            ItemType = ItemType.Fixed;
        }

        /// <summary>
        /// Ignores the text and reports success, so GUI edits never change these values.
        /// </summary>
        override public bool FromGui(string txt)
        {
            return true;
        }

        override public bool IsValidated(string data)
        {
            return true;
        }
    }

    public class TiemStampItem : NoGuiItem
    {
        private DateTime time;

        public TiemStampItem(SntlDB_Node owner)
          : base(owner)
        {
            // Holds the creation time until FromHpdb or Set replaces it.
            time = DateTime.Now;
            Title = "Date";
        }

        override public string ToString()
        {
            // Uses the current culture, so date and time separators can differ from the file form,
            // which is fixed to InvariantCulture.
            return time.ToString("MM/dd/yyyy HH:mm:ss");
        }

        override public string ToHpdbString()
        {
            return time.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        public string ToHpdbVersion()
        {
            return time.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }

        public string ToFileNameString()
        {
            // Only digits, dashes and an underscore, so the text fits in a file name.
            return time.ToString("yyyy-MM-dd_HH-mm-ss");
        }

        public string ToFileNameString2()
        {
            return time.ToString("ss-mm-HH_dd-MM-yyyy");
        }

        public override void FromHpdb(String sz)
        {
            // time is passed as the out argument, so it is overwritten even when the text cannot
            // be converted.
            SntlLib.TryConvertStringToDateTime(sz, out time);
        }

        public bool IsNew(DateTime obj)
        {
	        return (time < obj);
        }

        public void Set(DateTime time)
        {
            this.time = time;
        }

        public DateTime Get()
        {
            return time;
        }

        public override int GetWidth()
        {
            return 20;
        }

        /// <summary>
        /// A non-stamp item ranks below this one; an inactive stamp sorts before an active one and
        /// two inactive stamps are equal; only two active stamps are ordered by time.
        /// </summary>
        override public int Compare(ItemClass item)
        {
            TiemStampItem cmp = item as TiemStampItem;
            if (cmp == null)
            {
                return 1;
            }

            bool thisActive = this.IsActive();
            bool cmpActive = cmp.IsActive();

            if ((thisActive == false) && (cmpActive == false))
            {
                return 0;
            }
            else if (thisActive == false)
            {
                return -1;
            }
            else if (cmpActive == false)
            {
                return 1;
            }

            return this.time.CompareTo(cmp.time);
        }
    }

    public class ModelItem : NoGuiItem
    {
        public ModelItem(SntlDB_Node owner)
          : base(owner)
        {
            TitleName = "Model";
        }

        override public String ToString()
        {
            return "BCDx36HP";
        }

        override public String ToHpdbString()
        {
            return "BCDx36HP";
        }

        override public void FromHpdb(String sz)
        {
            // Any text other than the model text throws, so a file made for another model is
            // refused.
            if (sz != "BCDx36HP" &&
                sz != "BCDx36HP")
            {
                throw new ApplicationException("Mismatch Master HPDB file.");
            }
        }

        override public int GetWidth()
        {
            return Math.Max(("BCDx36HP").Length, TitleName.Length);
        }
    }

    public class VersionItem : NoGuiItem
    {
        /// <summary>
        /// Version stays 0 until read; Required is the lowest version the owner accepts.
        /// </summary>
        private Decimal Version = 0;
        private Decimal Required = 0;

        public VersionItem(SntlDB_Node owner, Decimal Required)
          : base(owner)
        {
            TitleName = "Version";

            this.Required = Required;
        }

        override public String ToString()
        {
            return Version.ToString( "F2" );
        }

        override public String ToHpdbString()
        {
            return Version.ToString( "F2" );
        }

        override public void FromHpdb(String sz)
        {
            // Unparsable text leaves Version at 0, so the check then throws unless Required is 0
            // or below.
            Decimal.TryParse(sz, out Version);
            IsMatchVersion();
        }

        /// <summary>
        /// Never returns false: a version below Required throws, e.g. 1.10 against a required 1.20.
        /// </summary>
        public bool IsMatchVersion()
        {
            if (Version >= Required)
            {
                return true;
            }

            throw new ApplicationException("Mismatch file format version.");
        }

        override public int GetWidth()
        {
            return 14;
        }
    }
}

/*
 * A talkgroup field that wraps a TgidClass and forwards its Value, Partial, I_Call and
 * MotTypeI_Id. Database and GUI text are both parsed and printed by TgidClass, differing only in
 * the boolean passed. IsValidated parses into a scratch TgidClass, so a failed check leaves the
 * stored value and the Modified flag unchanged.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class TgidItem : ItemClass
    {
        private TgidClass Tgid;

        public TgidItem(HpDB_Node owner)
            : base(owner)
        {
            TitleName = "TGID";
            ItemType = ItemType.Input;
            Tgid = new TgidClass(owner);
        }

        //
        // Accessor functions
        //
        public int Value
        {
            get { return Tgid.Value; }
            set { Tgid.Value = value; }
        }
        public int Partial
        {
            get { return Tgid.Partial; }
            set { Tgid.Partial = value; }
        }
        public bool I_Call
        {
            get { return Tgid.I_Call; }
            set { Tgid.I_Call = value; }
        }
        public string MotTypeI_Id
        {
            get { return Tgid.MotTypeI_Id; }
            set { Tgid.MotTypeI_Id = value; }
        }

        public override string ToHpdbString()
        {
            return Tgid.ToString(true);
        }
        public override void FromHpdb(string sz)
        {
            Tgid.TryParse(sz, true);
        }

        public override string ToString()
        {
            return Tgid.ToString(false);
        }
        public override string ToGuiString()
        {
            return Tgid.ToString(false);
        }
        public override bool FromGui(string a)
        {
            // Modified is set after any successful parse, even when the parsed value equals the
            // current one.
            bool success = Tgid.TryParse(a, false);

            if (success)
            {
                owner.Modified = true;
            }

            return success;
        }

        public override int GetWidth()
        {
            return 9;
        }

        public override bool IsValidated(string data)
        {
            // Parsing into a scratch instance keeps validation from altering the stored talkgroup;
            // on failure the InvalidTgid message is shown.
            TgidClass Tgid = new TgidClass(owner as HpDB_Node);

            if (!Tgid.TryParse(data, false))
            {
                SentinelMessage.Show(SntlMsgId.InvalidTgid);
                return false;
            }

            return true;
        }

        public override int Compare(ItemClass item)
        {
            TgidItem x = this;
            TgidItem y = item as TgidItem;

            if (y == null) { return 1; }

            bool xValid = IsActive();
            bool yValid = y.IsActive();

            if (!xValid && !yValid) { return 0; }
            if (!xValid) { return -1; }
            if (!yValid) { return 1; }

            // Active items are ordered by I_Call (false first), then Partial, then Value, then
            // MotTypeI_Id (null first). For example, items with equal flags and Partial but values
            // 100 and 200 compare as -100.
            if (x.Tgid.I_Call != y.Tgid.I_Call)
            {
                if (x.Tgid.I_Call) { return 1; }
                return -1;
            }

            if (Tgid.Partial != y.Tgid.Partial)
            {
                return x.Tgid.Partial - y.Tgid.Partial;
            }

            if (x.Tgid.Value != y.Tgid.Value)
            {
                return x.Tgid.Value - y.Tgid.Value;
            }

            if (MotTypeI_Id != null || y.MotTypeI_Id != null)
            {
                if (x.MotTypeI_Id == null) return -1;
                if (y.MotTypeI_Id == null) return 1;
                return String.Compare(x.MotTypeI_Id, y.MotTypeI_Id);
            }

            return 0;
        }
    }
}

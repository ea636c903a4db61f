/*
 * Device-information items that each hold one raw string, which is set only from database text and
 * written back out unchanged. Each subclass sets a title and a placeholder value that stays until
 * FromHpdb supplies real data. The firmware item also keeps a parsed version next to the text.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{   
    class HpiBaseItem : NoGuiItem
    {
        protected string Data = "";
        public HpiBaseItem( HpDB_Node owner )
            : base( owner )
        {
            ItemType = ItemType.Fixed;
        }
        /// <summary>
        /// This constructor passes a null owner and does not set ItemType to Fixed.
        /// </summary>
        public HpiBaseItem() : base( null ) { }
        public override string ToString()
        {
            return ( Data );
        }
        public override string ToHpdbString()
        {
            return ( Data );
        }
        public override void FromHpdb( string sz )
        {
            Data = sz;
        }
        /// <summary>
        /// GUI input is ignored and always reported as accepted, so editing in the GUI cannot
        /// change Data.
        /// </summary>
        public override bool FromGui( string a )
        {
            return ( true );
        }
    }
    class HpiBuyerNameItem : HpiBaseItem
    {
        public HpiBuyerNameItem( HpDB_Node owner )
            : base( owner )
        {
            TitleName = "Model";
            Data = "Unknown";
        }
    }
    class HpiEsnItem : HpiBaseItem
    {
        public HpiEsnItem(HpDB_Node owner)
            : base(owner)
        {
            TitleName = "ESN";
            Data = "XXXXXXXXXXXXXX";
        }
    }
    class HpiFirmwareVersionItem : HpiBaseItem
    {
        public FirmVersion Version;
        public HpiFirmwareVersionItem( HpDB_Node owner )
            : base( owner )
        {
            TitleName = "Firmware Version";
            Data = "0";
            Version = new FirmVersion();
        }
        public override void FromHpdb( string sz )
        {
            // Data keeps the raw text whether or not parsing it into Version succeeds.
            Data = sz;
            FirmVersion.TryParse( sz, out Version );
        }
    }
    class HpiRegistrationItem : HpiBaseItem
    {
        public HpiRegistrationItem( HpDB_Node owner )
            : base( owner )
        {
            TitleName = "Registration Version";
            Data = "0";
        }
    }
}

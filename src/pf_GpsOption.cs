/*
 * Holds the GPS format and baud rate settings under "GpsOption", listed in that order in
 * FileItems.
 */
namespace HomePatrol_Sentinel
{
    public class pf_GpsOption : SntlDB_Node
    {
        public GpsFormatItem GpsFormatOpt;
        public GpsBaudrateItem Baudrate;

        public pf_GpsOption(SntlDB_Node parent)
            : base(parent)
        {
            this.GpsFormatOpt = new GpsFormatItem(this);
            this.Baudrate = new GpsBaudrateItem(this);

            this.CommandTag = "GpsOption";
            this.FileItems = new ItemClass[]{
                this.GpsFormatOpt,
                this.Baudrate,
            };
        }
    }
}

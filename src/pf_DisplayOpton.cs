/*
 * Stores display settings as one DisplayOption record of twelve fields, in the column order set by
 * FileItems.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// 130_Display Option
    /// </summary>
    public class pf_DisplayOpton : SntlDB_Node
    {
        public ReserveItem Reserve;
        public DispContrastItem Contrast;
        public TgidFormatMotItem TgidFormatMot;
        public TgidFormatEdaceItem TgidFormatEdace;
        public OnOffItem UpsideDown;
        public ScanDisplayModeItem ScanDisplayMode;
        public OnOffItem Scan3lineMode;
        public pf_DisplayOpton(SntlDB_Node parent) : base(parent)
        {
            Reserve = new ReserveItem(this);
            Contrast = new DispContrastItem(this);
            TgidFormatMot = new TgidFormatMotItem(this);
            TgidFormatEdace = new TgidFormatEdaceItem(this);
            UpsideDown = new OnOffItem(this,"Upside Down",false);
            ScanDisplayMode = new ScanDisplayModeItem(this);
            Scan3lineMode = new OnOffItem(this,"3 Line Mode",true);
            CommandTag = "DisplayOption";
            // Positions are fixed: contrast at 0, Motorola TGID format at 5, upside-down at 8,
            // scan display mode at 9, three-line mode at 10 and EDACS format at 11; the one
            // Reserve instance fills slots 1 to 4, 6 and 7 with empty fields.
            FileItems = new ItemClass[] {
                Contrast,Reserve,Reserve,Reserve,Reserve,
                TgidFormatMot,Reserve,Reserve,
                UpsideDown,ScanDisplayMode,Scan3lineMode,
                TgidFormatEdace};
        }
    }
}

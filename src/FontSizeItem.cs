/*
 * Supplies the four font-size choices as one shared table, plus an editor item that offers them
 * and selects the 12pt entry by default.
 */
namespace HomePatrol_Sentinel
{
    static class FontSizeList
    {
        public static ParameterTable[] GetParameterTable() { return table; }

        private static ParameterTable[] table = new ParameterTable[] {
            new ParameterTable("8PT", "8pt"),
            new ParameterTable("9PT", "9pt"),
            new ParameterTable("10.5PT", "10.5pt"),
            new ParameterTable("12PT", "12pt"),
        };
    }

    public class FontSizeItem : ListItem
    {
        public FontSizeItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Font Size";
            // Index 3 is the fourth table row, the 12pt entry.
            DefaultIndex = 3;
            table = FontSizeList.GetParameterTable();
        }
    }
}

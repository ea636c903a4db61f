/*
 * Defines the search step list. It offers "Auto" plus eleven fixed steps, and the item defaults to
 * "Auto". For each numeric entry, the first string is the kHz label multiplied by 1000, e.g.
 * "8333" with "8.333".
 */
namespace HomePatrol_Sentinel
{
    public class SearchStepItem : ListItem
    {
        public SearchStepItem (SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Step (kHz)";
            // Index 0 selects the "Auto" entry.
            DefaultIndex = 0;
            table = SearchStepList.GetParameterTable();
        }
    }

    static class SearchStepList
    {
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        /// <summary>
        /// The first string of each numeric entry is the label value times 1000, so keep the two in
        /// step when adding a step.
        /// </summary>
        private static ParameterTable[] table = 
        {
               new ParameterTable("Auto", "Auto"),
               new ParameterTable("5000", "5.000"),
               new ParameterTable("6250", "6.250"),
               new ParameterTable("7500", "7.500"),
               new ParameterTable("8333", "8.333"),
               new ParameterTable("10000", "10.000"),
               new ParameterTable("12500", "12.500"),
               new ParameterTable("15000", "15.000"),
               new ParameterTable("20000", "20.000"),
               new ParameterTable("25000", "25.000"),
               new ParameterTable("50000", "50.000"),
               new ParameterTable("100000", "100.000")
        };
    }
}

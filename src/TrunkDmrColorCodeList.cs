/*
 * Holds three fixed lookup tables for trunk settings, each pairing a short code string with a
 * readable label: DMR color codes, NXDN area plus RAN codes, and NXDN RAN codes only. Each static
 * class returns its own shared array from GetParameterTable, and every call gets that same array,
 * not a copy. Changing an element or reordering entries therefore affects every later caller.
 * Every table starts with the "Srch" search entry, so that code alone does not tell which table it
 * came from.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// TrunkDmrColorCodeList
    /// </summary>
    static class TrunkDmrColorCodeList
    {
        /// <summary>
        /// Seventeen entries: "Srch" at index 0, then color codes 0 to 15 at indexes 1 to 16. A
        /// code's position is one more than its number; for example, "7" sits at index 8. The codes
        /// are bare numbers with no prefix, unlike the NXDN tables.
        /// </summary>
        private static ParameterTable[] table = {
                new ParameterTable("Srch", "Color Code Search"),
                new ParameterTable("0", "Color Code 0"),
                new ParameterTable("1", "Color Code 1"),
                new ParameterTable("2", "Color Code 2"),
                new ParameterTable("3", "Color Code 3"),
                new ParameterTable("4", "Color Code 4"),
                new ParameterTable("5", "Color Code 5"),
                new ParameterTable("6", "Color Code 6"),
                new ParameterTable("7", "Color Code 7"),
                new ParameterTable("8", "Color Code 8"),
                new ParameterTable("9", "Color Code 9"),
                new ParameterTable("10", "Color Code 10"),
                new ParameterTable("11", "Color Code 11"),
                new ParameterTable("12", "Color Code 12"),
                new ParameterTable("13", "Color Code 13"),
                new ParameterTable("14", "Color Code 14"),
                new ParameterTable("15", "Color Code 15"),
        };

        /// <summary>
        /// Returns the array itself, so a caller that writes into it changes the table for the rest
        /// of the program.
        /// </summary>
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    /// <summary>
    /// TrunkNxdnRanAreaCodeList
    /// </summary>
    static class TrunkNxdnRanAreaCodeList
    {
        /// <summary>
        /// Sixty-seven entries: "Srch" at index 0, "Area=0" and "Area=1" at indexes 1 and 2, then
        /// "RAN=0" to "RAN=63" at indexes 3 to 66. RAN n sits at index n + 3; for example, "RAN=10"
        /// is at index 13. Codes carry the "Area=" or "RAN=" prefix, so a lookup by code must match
        /// the whole string. Looking up "10" here finds nothing, while "RAN=10" matches.
        /// </summary>
        private static ParameterTable[] table = {
                new ParameterTable("Srch", "Search"),
                new ParameterTable("Area=0", "Area 0"),
                new ParameterTable("Area=1", "Area 1"),
                new ParameterTable("RAN=0", "RAN 0"),
                new ParameterTable("RAN=1", "RAN 1"),
                new ParameterTable("RAN=2", "RAN 2"),
                new ParameterTable("RAN=3", "RAN 3"),
                new ParameterTable("RAN=4", "RAN 4"),
                new ParameterTable("RAN=5", "RAN 5"),
                new ParameterTable("RAN=6", "RAN 6"),
                new ParameterTable("RAN=7", "RAN 7"),
                new ParameterTable("RAN=8", "RAN 8"),
                new ParameterTable("RAN=9", "RAN 9"),
                new ParameterTable("RAN=10", "RAN 10"),
                new ParameterTable("RAN=11", "RAN 11"),
                new ParameterTable("RAN=12", "RAN 12"),
                new ParameterTable("RAN=13", "RAN 13"),
                new ParameterTable("RAN=14", "RAN 14"),
                new ParameterTable("RAN=15", "RAN 15"),
                new ParameterTable("RAN=16", "RAN 16"),
                new ParameterTable("RAN=17", "RAN 17"),
                new ParameterTable("RAN=18", "RAN 18"),
                new ParameterTable("RAN=19", "RAN 19"),
                new ParameterTable("RAN=20", "RAN 20"),
                new ParameterTable("RAN=21", "RAN 21"),
                new ParameterTable("RAN=22", "RAN 22"),
                new ParameterTable("RAN=23", "RAN 23"),
                new ParameterTable("RAN=24", "RAN 24"),
                new ParameterTable("RAN=25", "RAN 25"),
                new ParameterTable("RAN=26", "RAN 26"),
                new ParameterTable("RAN=27", "RAN 27"),
                new ParameterTable("RAN=28", "RAN 28"),
                new ParameterTable("RAN=29", "RAN 29"),
                new ParameterTable("RAN=30", "RAN 30"),
                new ParameterTable("RAN=31", "RAN 31"),
                new ParameterTable("RAN=32", "RAN 32"),
                new ParameterTable("RAN=33", "RAN 33"),
                new ParameterTable("RAN=34", "RAN 34"),
                new ParameterTable("RAN=35", "RAN 35"),
                new ParameterTable("RAN=36", "RAN 36"),
                new ParameterTable("RAN=37", "RAN 37"),
                new ParameterTable("RAN=38", "RAN 38"),
                new ParameterTable("RAN=39", "RAN 39"),
                new ParameterTable("RAN=40", "RAN 40"),
                new ParameterTable("RAN=41", "RAN 41"),
                new ParameterTable("RAN=42", "RAN 42"),
                new ParameterTable("RAN=43", "RAN 43"),
                new ParameterTable("RAN=44", "RAN 44"),
                new ParameterTable("RAN=45", "RAN 45"),
                new ParameterTable("RAN=46", "RAN 46"),
                new ParameterTable("RAN=47", "RAN 47"),
                new ParameterTable("RAN=48", "RAN 48"),
                new ParameterTable("RAN=49", "RAN 49"),
                new ParameterTable("RAN=50", "RAN 50"),
                new ParameterTable("RAN=51", "RAN 51"),
                new ParameterTable("RAN=52", "RAN 52"),
                new ParameterTable("RAN=53", "RAN 53"),
                new ParameterTable("RAN=54", "RAN 54"),
                new ParameterTable("RAN=55", "RAN 55"),
                new ParameterTable("RAN=56", "RAN 56"),
                new ParameterTable("RAN=57", "RAN 57"),
                new ParameterTable("RAN=58", "RAN 58"),
                new ParameterTable("RAN=59", "RAN 59"),
                new ParameterTable("RAN=60", "RAN 60"),
                new ParameterTable("RAN=61", "RAN 61"),
                new ParameterTable("RAN=62", "RAN 62"),
                new ParameterTable("RAN=63", "RAN 63"),
        };

        /// <summary>
        /// Returns the shared array with its area entries, so its positions do not line up with the
        /// RAN-only table.
        /// </summary>
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    /// <summary>
    /// TrunkNxdnRanCodeList
    /// </summary>
    static class TrunkNxdnRanCodeList
    {
        /// <summary>
        /// Sixty-five entries: "Srch" at index 0, then "RAN=0" to "RAN=63" at indexes 1 to 64, with
        /// no area entries. RAN n sits at index n + 1; for example, "RAN=10" is at index 11 here
        /// but index 13 in the area table. The code strings match that table, so a value such as
        /// "RAN=5" can be found in either table by code, but not at the same index.
        /// </summary>
        private static ParameterTable[] table = {
                new ParameterTable("Srch", "Search"),
                new ParameterTable("RAN=0", "RAN 0"),
                new ParameterTable("RAN=1", "RAN 1"),
                new ParameterTable("RAN=2", "RAN 2"),
                new ParameterTable("RAN=3", "RAN 3"),
                new ParameterTable("RAN=4", "RAN 4"),
                new ParameterTable("RAN=5", "RAN 5"),
                new ParameterTable("RAN=6", "RAN 6"),
                new ParameterTable("RAN=7", "RAN 7"),
                new ParameterTable("RAN=8", "RAN 8"),
                new ParameterTable("RAN=9", "RAN 9"),
                new ParameterTable("RAN=10", "RAN 10"),
                new ParameterTable("RAN=11", "RAN 11"),
                new ParameterTable("RAN=12", "RAN 12"),
                new ParameterTable("RAN=13", "RAN 13"),
                new ParameterTable("RAN=14", "RAN 14"),
                new ParameterTable("RAN=15", "RAN 15"),
                new ParameterTable("RAN=16", "RAN 16"),
                new ParameterTable("RAN=17", "RAN 17"),
                new ParameterTable("RAN=18", "RAN 18"),
                new ParameterTable("RAN=19", "RAN 19"),
                new ParameterTable("RAN=20", "RAN 20"),
                new ParameterTable("RAN=21", "RAN 21"),
                new ParameterTable("RAN=22", "RAN 22"),
                new ParameterTable("RAN=23", "RAN 23"),
                new ParameterTable("RAN=24", "RAN 24"),
                new ParameterTable("RAN=25", "RAN 25"),
                new ParameterTable("RAN=26", "RAN 26"),
                new ParameterTable("RAN=27", "RAN 27"),
                new ParameterTable("RAN=28", "RAN 28"),
                new ParameterTable("RAN=29", "RAN 29"),
                new ParameterTable("RAN=30", "RAN 30"),
                new ParameterTable("RAN=31", "RAN 31"),
                new ParameterTable("RAN=32", "RAN 32"),
                new ParameterTable("RAN=33", "RAN 33"),
                new ParameterTable("RAN=34", "RAN 34"),
                new ParameterTable("RAN=35", "RAN 35"),
                new ParameterTable("RAN=36", "RAN 36"),
                new ParameterTable("RAN=37", "RAN 37"),
                new ParameterTable("RAN=38", "RAN 38"),
                new ParameterTable("RAN=39", "RAN 39"),
                new ParameterTable("RAN=40", "RAN 40"),
                new ParameterTable("RAN=41", "RAN 41"),
                new ParameterTable("RAN=42", "RAN 42"),
                new ParameterTable("RAN=43", "RAN 43"),
                new ParameterTable("RAN=44", "RAN 44"),
                new ParameterTable("RAN=45", "RAN 45"),
                new ParameterTable("RAN=46", "RAN 46"),
                new ParameterTable("RAN=47", "RAN 47"),
                new ParameterTable("RAN=48", "RAN 48"),
                new ParameterTable("RAN=49", "RAN 49"),
                new ParameterTable("RAN=50", "RAN 50"),
                new ParameterTable("RAN=51", "RAN 51"),
                new ParameterTable("RAN=52", "RAN 52"),
                new ParameterTable("RAN=53", "RAN 53"),
                new ParameterTable("RAN=54", "RAN 54"),
                new ParameterTable("RAN=55", "RAN 55"),
                new ParameterTable("RAN=56", "RAN 56"),
                new ParameterTable("RAN=57", "RAN 57"),
                new ParameterTable("RAN=58", "RAN 58"),
                new ParameterTable("RAN=59", "RAN 59"),
                new ParameterTable("RAN=60", "RAN 60"),
                new ParameterTable("RAN=61", "RAN 61"),
                new ParameterTable("RAN=62", "RAN 62"),
                new ParameterTable("RAN=63", "RAN 63"),
        };

        /// <summary>
        /// Returns the same shared array on each call, like the other two tables.
        /// </summary>
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }
}

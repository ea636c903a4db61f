/*
 * Holds three fixed option lists for DMR and NXDN settings, each a static array of ParameterTable
 * entries pairing a short code with its display text. Every list starts with a "Srch" entry
 * followed by numbered codes in ascending order, so code n sits at array position n + 1. The lists
 * differ only in range: DMR color codes 0 to 15, NXDN RAN codes 0 to 63 and NXDN area codes 0 and
 * 1. Each class exposes its array through GetParameterTable and keeps no other state.
 */
namespace HomePatrol_Sentinel {
    /// <summary>
    /// The static field is initialized before the first call to GetParameterTable, so the method
    /// never returns null even though the field is declared after it.
    /// </summary>
    internal static class DmrColorCodeList {
        /// <summary>
        /// Returns the shared array itself, not a copy; readonly only stops the field from being
        /// reassigned, so a write to an element is seen by every later caller.
        /// </summary>
        public static ParameterTable[] GetParameterTable() {
            return table;
        }
        /// <summary>
        /// Seventeen entries: the search entry at position 0, then color codes 0 to 15 at positions
        /// 1 to 16, so "Color Code 7" is at position 8.
        /// </summary>
        private static readonly ParameterTable[] table = new ParameterTable[] {
            new ParameterTable( "Srch", "NAC/Color Code Search" ),
            new ParameterTable(    "0", "Color Code 0"          ),
            new ParameterTable(    "1", "Color Code 1"          ),
            new ParameterTable(    "2", "Color Code 2"          ),
            new ParameterTable(    "3", "Color Code 3"          ),
            new ParameterTable(    "4", "Color Code 4"          ),
            new ParameterTable(    "5", "Color Code 5"          ),
            new ParameterTable(    "6", "Color Code 6"          ),
            new ParameterTable(    "7", "Color Code 7"          ),
            new ParameterTable(    "8", "Color Code 8"          ),
            new ParameterTable(    "9", "Color Code 9"          ),
            new ParameterTable(   "10", "Color Code 10"         ),
            new ParameterTable(   "11", "Color Code 11"         ),
            new ParameterTable(   "12", "Color Code 12"         ),
            new ParameterTable(   "13", "Color Code 13"         ),
            new ParameterTable(   "14", "Color Code 14"         ),
            new ParameterTable(   "15", "Color Code 15"         ),
        };
    } // Of class DmrColorCodeList

    internal static class NxdnRanCodeList {
        /// <summary>
        /// Same contract as the color code list: one shared array handed out on every call.
        /// </summary>
        public static ParameterTable[] GetParameterTable() {
            return table;
        }
        /// <summary>
        /// Sixty-five entries at positions 0 to 64; the search entry comes first and RAN code 63 is
        /// last, at position 64.
        /// </summary>
        private static readonly ParameterTable[] table = new ParameterTable[] {
            new ParameterTable( "Srch", "Search" ),
            new ParameterTable(    "0", "RAN 0"  ),
            new ParameterTable(    "1", "RAN 1"  ),
            new ParameterTable(    "2", "RAN 2"  ),
            new ParameterTable(    "3", "RAN 3"  ),
            new ParameterTable(    "4", "RAN 4"  ),
            new ParameterTable(    "5", "RAN 5"  ),
            new ParameterTable(    "6", "RAN 6"  ),
            new ParameterTable(    "7", "RAN 7"  ),
            new ParameterTable(    "8", "RAN 8"  ),
            new ParameterTable(    "9", "RAN 9"  ),
            new ParameterTable(   "10", "RAN 10" ),
            new ParameterTable(   "11", "RAN 11" ),
            new ParameterTable(   "12", "RAN 12" ),
            new ParameterTable(   "13", "RAN 13" ),
            new ParameterTable(   "14", "RAN 14" ),
            new ParameterTable(   "15", "RAN 15" ),
            new ParameterTable(   "16", "RAN 16" ),
            new ParameterTable(   "17", "RAN 17" ),
            new ParameterTable(   "18", "RAN 18" ),
            new ParameterTable(   "19", "RAN 19" ),
            new ParameterTable(   "20", "RAN 20" ),
            new ParameterTable(   "21", "RAN 21" ),
            new ParameterTable(   "22", "RAN 22" ),
            new ParameterTable(   "23", "RAN 23" ),
            new ParameterTable(   "24", "RAN 24" ),
            new ParameterTable(   "25", "RAN 25" ),
            new ParameterTable(   "26", "RAN 26" ),
            new ParameterTable(   "27", "RAN 27" ),
            new ParameterTable(   "28", "RAN 28" ),
            new ParameterTable(   "29", "RAN 29" ),
            new ParameterTable(   "30", "RAN 30" ),
            new ParameterTable(   "31", "RAN 31" ),
            new ParameterTable(   "32", "RAN 32" ),
            new ParameterTable(   "33", "RAN 33" ),
            new ParameterTable(   "34", "RAN 34" ),
            new ParameterTable(   "35", "RAN 35" ),
            new ParameterTable(   "36", "RAN 36" ),
            new ParameterTable(   "37", "RAN 37" ),
            new ParameterTable(   "38", "RAN 38" ),
            new ParameterTable(   "39", "RAN 39" ),
            new ParameterTable(   "40", "RAN 40" ),
            new ParameterTable(   "41", "RAN 41" ),
            new ParameterTable(   "42", "RAN 42" ),
            new ParameterTable(   "43", "RAN 43" ),
            new ParameterTable(   "44", "RAN 44" ),
            new ParameterTable(   "45", "RAN 45" ),
            new ParameterTable(   "46", "RAN 46" ),
            new ParameterTable(   "47", "RAN 47" ),
            new ParameterTable(   "48", "RAN 48" ),
            new ParameterTable(   "49", "RAN 49" ),
            new ParameterTable(   "50", "RAN 50" ),
            new ParameterTable(   "51", "RAN 51" ),
            new ParameterTable(   "52", "RAN 52" ),
            new ParameterTable(   "53", "RAN 53" ),
            new ParameterTable(   "54", "RAN 54" ),
            new ParameterTable(   "55", "RAN 55" ),
            new ParameterTable(   "56", "RAN 56" ),
            new ParameterTable(   "57", "RAN 57" ),
            new ParameterTable(   "58", "RAN 58" ),
            new ParameterTable(   "59", "RAN 59" ),
            new ParameterTable(   "60", "RAN 60" ),
            new ParameterTable(   "61", "RAN 61" ),
            new ParameterTable(   "62", "RAN 62" ),
            new ParameterTable(   "63", "RAN 63" ),
        };
    } // Of class NxdnRanCodeList

    internal static class NxdnAreaCodeList {
        public static ParameterTable[] GetParameterTable() {
            return table;
        }
        /// <summary>
        /// Only three entries: search at position 0, then areas 0 and 1 at positions 1 and 2.
        /// </summary>
        private static readonly ParameterTable[] table = new ParameterTable[] {
            new ParameterTable( "Srch", "Search" ),
            new ParameterTable(    "0", "Area 0" ),
            new ParameterTable(    "1", "Area 1" ),
        };
    } // Of class NxdnAreaCodeList
}

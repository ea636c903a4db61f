/*
 * Holds the fixed table of service types. Each entry pairs a numeric tag kept as text with the
 * label shown for it.
 */
namespace HomePatrol_Sentinel
{
	static class FuncTagList
	{
		/// <summary>
		/// Entries are ordered by label, with the racing and custom entries placed last, not by
		/// key. A position therefore differs from its key: index 0 holds key "15", and index 31
		/// holds key "208" (Custom 1). Any item whose DefaultIndex is a position depends on this
		/// order, so inserting or reordering entries shifts those defaults. Keys are unique in this
		/// list, but they are not contiguous.
		/// </summary>
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("15" , "Aircraft" ),
			new ParameterTable("17" , "Business" ),
			new ParameterTable("37" , "Corrections" ),
			new ParameterTable("29" , "Emergency Ops" ),
			new ParameterTable("4" , "EMS Dispatch" ),
			new ParameterTable("9" , "EMS-Tac" ),
			new ParameterTable("25" , "EMS-Talk" ),
			new ParameterTable("16" , "Federal" ),
			new ParameterTable("3" , "Fire Dispatch" ),
			new ParameterTable("8" , "Fire-Tac" ),
			new ParameterTable("24" , "Fire-Talk" ),
			new ParameterTable("13" , "Ham" ),
			new ParameterTable("12" , "Hospital" ),
			new ParameterTable("11" , "Interop" ),
			new ParameterTable("2" , "Law Dispatch" ),
			new ParameterTable("7" , "Law Tac" ),
			new ParameterTable("23" , "Law Talk" ),
			new ParameterTable("31" , "Media" ),
			new ParameterTable("30" , "Military" ),
			new ParameterTable("1" , "Multi-Dispatch" ),
			new ParameterTable("6" , "Multi-Tac" ),
			new ParameterTable("22" , "Multi-Talk" ),
			new ParameterTable("21" , "Other" ),
			new ParameterTable("14" , "Public Works" ),
			new ParameterTable("20" , "Railroad" ),
			new ParameterTable("32" , "Schools" ),
			new ParameterTable("33" , "Security" ),
			new ParameterTable("26" , "Transportation" ),
			new ParameterTable("34" , "Utilities" ),
			new ParameterTable("216" , "Racing Officials" ),
			new ParameterTable("217" , "Racing Teams" ),
			new ParameterTable("208" , "Custom 1" ),
			new ParameterTable("209" , "Custom 2" ),
			new ParameterTable("210" , "Custom 3" ),
			new ParameterTable("211" , "Custom 4" ),
			new ParameterTable("212" , "Custom 5" ),
			new ParameterTable("213" , "Custom 6" ),
			new ParameterTable("214" , "Custom 7" ),
			new ParameterTable("215" , "Custom 8" )
		};

		public static ParameterTable[] GetParameterTable()
		{
			return table;
		}
	}
}

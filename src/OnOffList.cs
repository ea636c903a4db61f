/*
 * Holds the two-entry table used for on/off choices, with "Off" at index 0.
 */
namespace HomePatrol_Sentinel
{
	static class OnOffList
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("Off" , "Off" ),
			new ParameterTable("On" , "On" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}
}

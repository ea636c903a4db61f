/*
 * Holds the talkgroup audio type choices, which have the same keys as AudioTypeItem's but
 * capitalized labels.
 */
namespace HomePatrol_Sentinel
{
	static class TgidAudioTypeList
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("ALL" , "All" ),
			new ParameterTable("ANALOG" , "Analog" ),
			new ParameterTable("DIGITAL" , "Digital" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}
}

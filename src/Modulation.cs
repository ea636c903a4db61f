/*
 * Holds two modulation tables: the full list of six modes, and a list of three for signals, made
 * of Auto, NFM and FM. Each key is paired with a display label.
 */
namespace HomePatrol_Sentinel
{
	static class ModulationList
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("AUTO" , "Auto" ),
			new ParameterTable("AM" , "AM" ),
			new ParameterTable("NFM" , "NFM" ),
			new ParameterTable("FM" , "FM" ),
			new ParameterTable("WFM" , "WFM" ),
			new ParameterTable("FMB" , "FMB" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		} 
	}

	static class ModulationForSignalList
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("AUTO" , "Auto" ),
			new ParameterTable("NFM" , "NFM" ),	
			new ParameterTable("FM" , "FM" )				
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}
}

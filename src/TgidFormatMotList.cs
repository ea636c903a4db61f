/*
 * Holds the two talkgroup ID format choices, decimal at index 0 and hexadecimal at index 1.
 */
using System;

namespace HomePatrol_Sentinel
{
	static class TgidFormatMotList
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("DEC" , "Decimal"),
			 new ParameterTable("HEX" , "Hexadecimal" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}
}

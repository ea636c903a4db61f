/*
 * Holds the fixed tone-out delay choices. Each entry pairs a stored value with its display label,
 * from "0" ("0sec") through "30" and then "Infinite". ToneoutDelayItem's DefaultIndex 2 picks "2".
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// ToneOut Delay(Sec)
	/// </summary>
	internal static class ToneoutDelayList
	{
		/// <summary>
		/// GPS試 斜 и擊 陛螳螞棻.
		/// </summary>
		/// <returns></returns>
		public static ParameterTable[] GetParameterTable() {
			// Returns the one shared static array rather than a copy, so a change to an entry
			// reaches every caller.
			return table;
		}

		private static ParameterTable[] table = new ParameterTable[]{	
			new ParameterTable("0"      ,"0sec"   ),
			new ParameterTable("1"      ,"1sec"   ),
			new ParameterTable("2"      ,"2sec"   ),
			new ParameterTable("3"      ,"3sec"   ),
			new ParameterTable("4"      ,"4sec"   ),
			new ParameterTable("5"      ,"5sec"   ),
			new ParameterTable("10"     ,"10sec"  ),
			new ParameterTable("30"     ,"30sec"  ),
			new ParameterTable("Infinite"   ,"Infinite")					 };
	}
}

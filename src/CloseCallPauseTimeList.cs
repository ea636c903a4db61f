/*
 * Holds the fixed close-call pause time choices. Each entry pairs a stored value with its display
 * label, running from "3" (shown as "3sec") up to "Infinite". CloseCallPauseTimeItem starts at
 * index 0, which is "3".
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// 隸婺 Time
	/// </summary>
	internal static class CloseCallPauseTimeList
	{
		/// <summary>
		/// GPS試 斜 и擊 陛螳螞棻.
		/// </summary>
		/// <returns></returns>
		public static ParameterTable[] GetParameterTable() {
			// Returns the one static array on every call rather than a copy, so every item that
			// takes it shares these entries.
			return table;
		}

		private static ParameterTable[] table = new ParameterTable[]{	
			new ParameterTable("3"       ,"3sec"  ),
			new ParameterTable("5"       ,"5sec" ),
			new ParameterTable("10"      ,"10sec" ),
			new ParameterTable("15"      ,"15sec" ),
			new ParameterTable("30"      ,"30sec" ),
			new ParameterTable("45"      ,"45sec" ),
			new ParameterTable("60"      ,"60sec" ),
			new ParameterTable("Infinite"   ,"Infinite"   )
																																																				   };
	}
}

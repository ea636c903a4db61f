namespace HomePatrol_Sentinel
{
	/// <summary>
	/// 鬼舒
	/// </summary>
	internal static class ToneoutModulationList
	{
		/// <summary>
		/// GPS試 斜 и擊 陛螳螞棻.
		/// </summary>
		/// <returns></returns>
		public static ParameterTable[] GetParameterTable() {
			return table;
		}

		/// <summary>
		/// The first field is the stored value and the second is the displayed text. The order
		/// matters because DefaultIndex refers to it.
		/// </summary>
		private static ParameterTable[] table = new ParameterTable[]{	
			new ParameterTable("AUTO"   ,"Auto" ),
			new ParameterTable("NFM"    ,"NFM"  ),
			new ParameterTable("FM"     ,"FM"   )																							 };
	}
}

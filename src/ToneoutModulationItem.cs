namespace HomePatrol_Sentinel
{
	/// <summary>
	/// 鬼舒
	/// </summary>
	public class ToneoutModulationItem : ListItem
	{
		/// <summary>
		/// 檣蝶攪詭攪
		/// </summary>
		/// <param name="owner"></param>
		public ToneoutModulationItem( SntlDB_Node owner )
		:base( owner ) {
			TitleName = "Modulation";
			// Index 2 selects "FM".
			DefaultIndex = 2;
			table = ToneoutModulationList.GetParameterTable();
		}
	}
}

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// ToneOut Delay(Sec)
	/// </summary>
	public class ToneoutDelayItem : ListItem
	{
		/// <summary>
		/// 檣蝶攪詭攪
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="Title"></param>
		public ToneoutDelayItem( SntlDB_Node owner, string Title )
		:base( owner ) {
			TitleName = "Delay";
			// Index 2 selects "2sec". The Title parameter is not used, and the title is always
			// "Delay".
			DefaultIndex = 2;
			table = ToneoutDelayList.GetParameterTable();
		}
	}
}

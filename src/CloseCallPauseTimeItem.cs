namespace HomePatrol_Sentinel
{
	/// <summary>
	/// 隸婺 Time
	/// </summary>
	public class CloseCallPauseTimeItem : ListItem
	{
		/// <summary>
		/// 檣蝶攪詭攪
		/// </summary>
		/// <param name="owner"></param>
		public CloseCallPauseTimeItem( SntlDB_Node owner )
		:base( owner ) {
			TitleName = "Pause Time";
			// Index 0 selects "3sec".
			DefaultIndex = 0;
			table = CloseCallPauseTimeList.GetParameterTable();
		}
	}
}

/*
 * Defines the modulation item, which starts on "Auto", the first mode.
 */
namespace HomePatrol_Sentinel
{
	public class ModulationItem : ListItem
	{
		public ModulationItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName = "Modulation";
			this.DefaultIndex = 0;
			this.table = ModulationList.GetParameterTable();
		}
	}
}

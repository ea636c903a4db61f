/*
 * Defines the service type item, which picks a function tag from FuncTagList and can read its
 * stored text back as a number.
 */
namespace HomePatrol_Sentinel
{
	public class FuncTagItem : ListItem
	{
		public FuncTagItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName			= "Service Type";
			// Position 31 of FuncTagList is "Custom 1" (key 208).
			this.DefaultIndex		= 31;
			this.table				= FuncTagList.GetParameterTable();
		}

		public override int Compare(ItemClass y)
		{
			return ItemClass.Compare(this, y);
		}

		public int ServiceId
		{
			get
			{
				// int.TryParse leaves 0 when the text does not parse, so unparsable text gives
				// ServiceId 0.
				int serviceId = 0;
				string str = this.ToHpdbString();
				int.TryParse(str, out serviceId);
				return serviceId;
			}
		}

	}
}

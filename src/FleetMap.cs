/*
 * Supplies the item that chooses one value in a fleet map block. The block number passed to the
 * constructor picks one of four fixed tables. The tables share the same leading entries and differ
 * only in how many they hold: 15, 14, 13 or 12.
 */
namespace HomePatrol_Sentinel
{
	public class FleetMapBlockItem : ListItem
	{
		/// <summary>
		/// BlockNo 0 gets 15 entries (S-0 to S-14), 4 gets 14, 2 and 6 get 13, and every other
		/// number gets 12 (S-0 to S-11).
		/// </summary>
		public FleetMapBlockItem( SntlDB_Node owner, int BlockNo )
			:base(owner)
		{
			this.TitleName = "Fleet Map";
			this.DefaultIndex = 0;
			// The selected index is set to 0 directly here, alongside DefaultIndex, so the item
			// starts on the "0" entry.
			this.value = 0;
			switch (BlockNo)
			{
				case 0:
					table = FleetMapBlock14List.GetParameterTable();
					break;
				case 2:
					table = FleetMapBlock12List.GetParameterTable();
					break;
				case 4:
					table = FleetMapBlock13List.GetParameterTable();
					break;
				case 6:
					table = FleetMapBlock12List.GetParameterTable();
					break;
				default:
					table = FleetMapBlockList.GetParameterTable();
					break;
			}
		}

		/// <summary>
		/// Reads and writes the raw table index with no range check against the chosen table's
		/// length.
		/// </summary>
		public int Value
		{
			set{ this.value = value;}
			get{ return this.value;}
		}
	}

	static class FleetMapBlock14List
	{
		/// <summary>
		/// Keys are single characters, 0 to 9 then A to E, and labels count up in decimal, so key
		/// "A" is shown as "S-10".
		/// </summary>
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("0" , "S-0" ),
			new ParameterTable("1" , "S-1" ),
			new ParameterTable("2" , "S-2" ),
			new ParameterTable("3" , "S-3" ),
			new ParameterTable("4" , "S-4" ),
			new ParameterTable("5" , "S-5" ),
			new ParameterTable("6" , "S-6" ),
			new ParameterTable("7" , "S-7" ),
			new ParameterTable("8" , "S-8" ),
			new ParameterTable("9" , "S-9" ),
			new ParameterTable("A" , "S-10" ),
			new ParameterTable("B" , "S-11" ),
			new ParameterTable("C" , "S-12" ),
			new ParameterTable("D" , "S-13" ),
			new ParameterTable("E" , "S-14" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}
	static class FleetMapBlock13List
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("0" , "S-0" ),
			new ParameterTable("1" , "S-1" ),
			new ParameterTable("2" , "S-2" ),
			new ParameterTable("3" , "S-3" ),
			new ParameterTable("4" , "S-4" ),
			new ParameterTable("5" , "S-5" ),
			new ParameterTable("6" , "S-6" ),
			new ParameterTable("7" , "S-7" ),
			new ParameterTable("8" , "S-8" ),
			new ParameterTable("9" , "S-9" ),
			new ParameterTable("A" , "S-10" ),
			new ParameterTable("B" , "S-11" ),
			new ParameterTable("C" , "S-12" ),
			new ParameterTable("D" , "S-13" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}

	static class FleetMapBlock12List
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("0" , "S-0" ),
			new ParameterTable("1" , "S-1" ),
			new ParameterTable("2" , "S-2" ),
			new ParameterTable("3" , "S-3" ),
			new ParameterTable("4" , "S-4" ),
			new ParameterTable("5" , "S-5" ),
			new ParameterTable("6" , "S-6" ),
			new ParameterTable("7" , "S-7" ),
			new ParameterTable("8" , "S-8" ),
			new ParameterTable("9" , "S-9" ),
			new ParameterTable("A" , "S-10" ),
			new ParameterTable("B" , "S-11" ),
			new ParameterTable("C" , "S-12" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}

	static class FleetMapBlockList
	{
		static ParameterTable[] table = new ParameterTable[] 
		{
			new ParameterTable("0" , "S-0" ),
			new ParameterTable("1" , "S-1" ),
			new ParameterTable("2" , "S-2" ),
			new ParameterTable("3" , "S-3" ),
			new ParameterTable("4" , "S-4" ),
			new ParameterTable("5" , "S-5" ),
			new ParameterTable("6" , "S-6" ),
			new ParameterTable("7" , "S-7" ),
			new ParameterTable("8" , "S-8" ),
			new ParameterTable("9" , "S-9" ),
			new ParameterTable("A" , "S-10" ),
			new ParameterTable("B" , "S-11" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}

}

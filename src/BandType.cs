/*
 * Holds the choice lists for band type, channel spacing and channel offset items. Each item class
 * sets a title, a default index and a table of key/label pairs taken from a static companion
 * class. The band type and spacing tables are fixed arrays. The offset table is built once, on its
 * first request, and the same array is returned after that. The band type and spacing items also
 * expose their selected index cast to an enum.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
	public class MotBandTypeItem : ListItem
	{
		public MotBandTypeItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName			= "Band Type";
			this.DefaultIndex		= 0;
			this.table				= MotBandTypeList.GetParameterTable();
		}

		/// <summary>
		/// The selected index is cast straight to the enum, so enum member numbers must follow
		/// table positions (Standard 0, Sprinter 1, Custom 2).
		/// </summary>
		public BandType_Mot BandType
		{
			get { return (BandType_Mot)value; }
			set { this.value = (int)value; }
		}

	}


	static class MotBandTypeList
	{
		static ParameterTable[] table = new ParameterTable[] 
		{ 
			new ParameterTable("Standard" , "Standard" ),
			new ParameterTable("Sprinter" , "Splinter")
			,new ParameterTable("Custom" , "Custom" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}

	public class MotSpacingFrequencyItem : ListItem
	{
		public MotSpacingFrequencyItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName			= "Spacing";
			// Index 7 is the "25000" entry, so a new spacing item starts on the label 25.000.
			this.DefaultIndex		= 7;
			this.table				= MotSpacingFrequencyList.GetParameterTable();
		}

		public BandType_Edacs BandType
		{
			get { return (BandType_Edacs)value; }
			set { this.value = (int)value; }
		}

	}

	static class MotSpacingFrequencyList
	{
		/// <summary>
		/// Keys hold the spacing as an integer and labels show the same figure divided by 1000 with
		/// three decimals, for example key "12500" shown as "12.500".
		/// </summary>
		static ParameterTable[] table = new ParameterTable[] 
		{ 
			new ParameterTable("5000" , "5.000" ),
			new ParameterTable("6250" , "6.250"),
			new ParameterTable("10000" , "10.000" ),
			new ParameterTable("12500" , "12.500" ),
			new ParameterTable("15000" , "15.000" ),
			new ParameterTable("18750" , "18.750" ),
			new ParameterTable("20000" , "20.000" ),
			new ParameterTable("25000" , "25.000" ),
			new ParameterTable("30000" , "30.000" ),
			new ParameterTable("31250" , "31.250" ),
			new ParameterTable("35000" , "35.000" ),
			new ParameterTable("37500" , "37.500" ),
			new ParameterTable("40000" , "40.000" ),
			new ParameterTable("43750" , "43.750" ),
			new ParameterTable("45000" , "45.000" ),
			new ParameterTable("50000" , "50.000" ),
			new ParameterTable("55000" , "55.000" ),
			new ParameterTable("56250" , "56.250" ),
			new ParameterTable("60000" , "60.000" ),
			new ParameterTable("62500" , "62.500" ),
			new ParameterTable("65000" , "65.000" ),
			new ParameterTable("68750" , "68.750" ),
			new ParameterTable("70000" , "70.000" ),
			new ParameterTable("75000" , "75.000" ),
			new ParameterTable("80000" , "80.000" ),
			new ParameterTable("81250" , "81.250" ),
			new ParameterTable("85000" , "85.000" ),
			new ParameterTable("87500" , "87.500" ),
			new ParameterTable("90000" , "90.000" ),
			new ParameterTable("93750" , "93.750" ),
			new ParameterTable("95000" , "95.000" ),
			new ParameterTable("100000" , "100.000" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}

	public class MotOffsetChannelItem : ListItem
	{ 
		public MotOffsetChannelItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName			= "Offset";
			// The table runs from -1023 to 1023, so index 1023 is the "0" entry and a new offset
			// starts at zero.
			this.DefaultIndex		= 1023;
			this.table				= MotOffsetChannelList.GetParameterTable();
		}
		
	}

	static class MotOffsetChannelList
	{
		/// <summary>
		/// Left null until the first call to GetParameterTable, which fills it.
		/// </summary>
		static ParameterTable[] table = null;
		public static ParameterTable[] GetParameterTable()
		{
			if (table == null)
			{
				List<ParameterTable> Items = new List<ParameterTable>();
				// Builds 2047 entries whose key and label are both the signed number's text, for
				// example "-5".
				for (int i = -1023; i <= 1023; i += 1)
				{
					string str = i.ToString();
					Items.Add(new ParameterTable(str, str));
				}
				// Stored so that later calls return the same array instead of building it again.
				table = Items.ToArray();				
			}
			return table;
		}
	}
}

/*
 * Defines a list item whose three choices are all, analog and digital audio, starting on the first
 * choice.
 */
using System;

namespace HomePatrol_Sentinel
{
	public class AudioTypeItem : ListItem
	{
		public AudioTypeItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName			= "Audio Type";
			this.DefaultIndex		= 0;
			this.table				= new ParameterTable[] 
			{
				new ParameterTable("ALL" , "ALL" ),
				new ParameterTable("ANALOG" , "ANALOG" ),
				new ParameterTable("DIGITAL" , "DIGITAL" ),
			};
		}
	}
}

/*
 * Wraps a CTCSS/DCS tone choice whose table comes from CtcssDcsList; a value of 0 becomes the
 * folder name "None" instead of its HPDB string.
 */
using System;

namespace HomePatrol_Sentinel
{
	public class CtcssDcsItem : ListItem
	{
		public CtcssDcsItem( SntlDB_Node owner )
			:base( owner )
		{
			TitleName = "CTCSS/DCS";
			DefaultIndex = 0;

			table = CtcssDcsList.GetParameterTable();
		}

		public Int32 Value
		{
			get { return value; }
		}

		public string ToFolderName()
		{
			string FolderName = ToHpdbString();
			if ( value == 0 )
			{
				FolderName = "None";
			}
			return FolderName;
		}
	}
}

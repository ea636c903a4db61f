/*
 * Defines the item that selects decimal or hexadecimal talkgroup ID format. It maps index 0 to
 * Decimal and every other index to Hex.
 */
using System;

namespace HomePatrol_Sentinel
{
	public class TgidFormatMotItem : ListItem
	{
		public TgidFormatMotItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName = "Mot/P25/DMR TGID Format";
			this.DefaultIndex = 0;
			this.table = TgidFormatMotList.GetParameterTable();
		}

		public MotTgidFormat TgidFormat
		{
			get
			{
				if (value == 0)
				{
					return MotTgidFormat.Decimal;
				}
				else
				{
					return MotTgidFormat.Hex;
				}
			}

			set
			{
				if (value == MotTgidFormat.Decimal)
				{
					this.value = 0;
				}
				else
				{
					this.value = 1;
				}
			}
		}
	}
}

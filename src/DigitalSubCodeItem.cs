/*
 * Defines list items for digital sub-codes (P25 NAC, DMR color code, NXDN RAN and area codes),
 * each loading its own parameter table and turning its HPDB string into a folder name. Subclasses
 * only swap the table and override IsColorCode, which picks between the "ColorCode" and "N"
 * prefixes.
 */
namespace HomePatrol_Sentinel
{
// P25 NAC/CC
	public class DigitalSubCodeItem : ListItem
	{
		public DigitalSubCodeItem( SntlDB_Node owner )
			:base( owner )
		{
			TitleName = "P25 NAC/CC";
			DefaultIndex = 0;

			table = DigitalSubCodeList.GetParameterTable();
		}

		public string ToFolderName()
		{
			string NacCcString = ToHpdbString();
			// Strings of one to three characters get a prefix, while empty or longer strings
			// become "None"; e.g. "293" on a P25NacItem yields "N293", and on a DmrColorCodeItem
			// "5" yields "ColorCode5".
			switch ( NacCcString.Length )
			{
			case 1:	case 2:	case 3:
				if ( IsColorCode() )
				{
					NacCcString = "ColorCode" + NacCcString;
				}
				else
				{
					NacCcString = "N" + NacCcString;
				}
				break;
			default:
				NacCcString = "None";
				break;
			}
			return NacCcString;
		}

		virtual public bool IsColorCode()
		{
			return value > 4097;
		}
	}

	// P25 NAC
	public class P25NacItem : DigitalSubCodeItem
	{
		public P25NacItem( SntlDB_Node owner )
			:base( owner )
		{
			TitleName = "P25 NAC";
			DefaultIndex = 0;

			table = P25NacList.GetParameterTable();
		}

		/// <summary>
		/// Forces the "N" prefix whatever the value is.
		/// </summary>
		public override bool IsColorCode()
		{
			return false;
		}
	}

	// DMR Color Code
	public class DmrColorCodeItem : DigitalSubCodeItem
	{
		public DmrColorCodeItem( SntlDB_Node owner )
			:base( owner )
		{
			table = DmrColorCodeList.GetParameterTable();
		}

		public override bool IsColorCode()
		{
			return true;
		}
	}

	// NXDN Ran Code
	public class NxdnRanCodeItem : DigitalSubCodeItem
	{
		public NxdnRanCodeItem( SntlDB_Node owner )
			:base( owner )
		{
			table = NxdnRanCodeList.GetParameterTable();
		}

		public override bool IsColorCode()
		{
			return true;
		}
	}

	// NXDN Area Code
	public class NxdnAreaCodeItem : DigitalSubCodeItem
	{
		public NxdnAreaCodeItem( SntlDB_Node owner )
			:base( owner )
		{
			table = NxdnAreaCodeList.GetParameterTable();
		}

		public override bool IsColorCode()
		{
			return true;
		}
	}
}

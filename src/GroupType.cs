/*
 * Defines the group type item and its choices. An enum value set through Type is stored as a table
 * index, and the Is methods read that index back as a GroupTypes value to classify the group.
 */
using System;

namespace HomePatrol_Sentinel
{
	static class GroupTypeList
	{
		/// <summary>
		/// Indexes 0 and 1 have the same key and label, and index 2 has another key but the same
		/// label, so three positions show "Department". They stay distinct only by position.
		/// </summary>
		static ParameterTable[] table = new ParameterTable[] 
		{
            new ParameterTable("Group" , "Department" ),
			new ParameterTable("Group" , "Department" ),
            new ParameterTable("LGroup" , "Department" ),
            new ParameterTable("Site", "Site" ),
			new ParameterTable("UnitIds", "Unit IDs" )
		};

		public static ParameterTable[] GetParameterTable() 
		{
			return table;
		}
	}

	public class GroupTypeItem : ListItem
	{
		public GroupTypeItem( SntlDB_Node owner )
			:base(owner)
		{
			this.TitleName			= "Type";
			this.DefaultIndex		= 0;

			this.table				= GroupTypeList.GetParameterTable();
		}

		/// <summary>
		/// Write-only. An enum value with no case here leaves the stored index unchanged.
		/// </summary>
		public GroupTypes Type
		{
			set
			{
                switch (value)
                {
                    case GroupTypes.CGroup:
                        base.value = 0;
                        break;
                    case GroupTypes.TGroup:
                        base.value = 1;
                        break;
                    case GroupTypes.LGroup:
                        base.value = 2;
                        break;
                    case GroupTypes.Site:
                        base.value = 3;
                        break;
                    case GroupTypes.UGroup:
                        base.value = 4;
                        break;
                }
            }
		}

		public override int Compare(ItemClass y)
		{
			return ItemClass.Compare( this, y );
		}

		public bool IsSite()
		{
			// These checks cast the stored index straight to GroupTypes. They agree with the Type
			// setter only while each enum member's number equals the index it maps to there
			// (CGroup 0 up to UGroup 4).
			GroupTypes type = (GroupTypes)base.value;
			return (type == GroupTypes.Site);
		}

        public bool IsDepartment()
        {
            GroupTypes type = (GroupTypes)base.value;
            // Both the CGroup and TGroup indexes count as a department, and they match the two
            // "Group" entries of the table.
            return (type == GroupTypes.CGroup || type == GroupTypes.TGroup);
        }
        
        public bool IsUnitIds()
		{
			GroupTypes type = (GroupTypes)base.value;
			return (type == GroupTypes.UGroup );
		}

		public override string ToString()
		{
			return base.ToString();
		}
	}
}

using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Favorites conventional system
	/// </summary>
	public class flConventional : hpdbConventional
	{
		public flConventional(HpDB_Node parent)
			: base(parent)
		{
			EnableCopy = false;
			EnableRename = false;
			EnableAddFave = true;
			EnableDelFave = true;
			EnableAvoid = true;

			DqksStatus = new hpdbDeptQuickKeysStatusOpton(this);
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				// The favorites record reuses the field order of the database record, with the two
				// ID slots written as Reserve; the database's reserved slots hold the system
				// settings.
				return new ItemClass[]
				{
					Reserve,
					Reserve,
					NameTag,
					Avoid,
					Reserve,
					SystemType,
					QuickKey,
					NumberTag,
					HoldTime,
					AnalogAgc,
					DigitalAgc,
					P25WaitingTime,
					P25ThresholdMode,
					P25ThresholdLevel
				};
			}
		}
		/// <summary>
		/// Avoid state for favorites is stored in the record itself through the Avoid slot, so
		/// there is no separate avoid file to read or write.
		/// </summary>
		public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
		{
		}
		public override void WriteAvoidFile(StreamWriter hFile)
		{
		}
		public override void WriteFile(StreamWriter hFile)
		{
			// A favorites system never writes state or county records.
			AreaStateList.Clear();
			AreaCountyList.Clear();
			base.WriteFile(hFile);
		}

		protected override void AppendChildren()
		{
			LastCGroup = new flCGroup(this);
			CGroupList.Add(LastCGroup);
		}

		/// <summary>
		/// Returns the first group whose name matches exactly, or null.
		/// </summary>
		public flCGroup GetFaveGroup(string name)
		{
			foreach (flCGroup dept in CGroupList)
			{
				if (dept.NameTag.ToString() == name)
				{
					return dept;
				}
			}
			return null;
		}

		public override void Remove(FavoriteRoot FavoriteList)
		{
			var SelectedSystem = FavoriteList.GetFaveSystem(NameTag.ToGuiString(), SystemTypes);
			if (SelectedSystem != null)
			{
				Modified = true;
				FavoriteList.flSystemList.Remove(SelectedSystem);
			}
		}
	}
}

/*
 * Trunked system at the top of the favorites tree. It creates flTGroup and flSite children while
 * reading and lets hpdbTGroup find an existing favorite group by name when copying favorites. It
 * skips avoid-file entries entirely, and removal asks the FavoriteRoot for the matching system and
 * drops that system from the root list.
 */
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Favorites trunked system
	/// </summary>
	public class flTrunk : hpdbTrunk
	{
		public flTrunk()
			: this((HpDB_Node)null)
		{

		}
		public flTrunk(HpDB_Node parent)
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
				return new ItemClass[]
				{
					Reserve,
					Reserve,
					NameTag,
					Avoid,
					Reserve,
					SystemType,
					TrunkScanMode,
					AlertToneOption.AlertTone,
					AlertToneOption.AlertVolume,
					StatusBit,
					TrunkP25Nac,
					QuickKey,
					NumberTag,
					HoldTime,
					AnalogAgc,
					DigitalAgc,
					EndCode,
					PriorityIdScan,
					AlertLightOption.AlertColor,
					AlertLightOption.AlertPattern,
					NxdnTgidType
				};
			}
		}
		/// <summary>
		/// Both avoid-file hooks are empty, so a favorite system reads and writes no avoid-file
		/// entries.
		/// </summary>
		public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
		{
		}
		public override void WriteAvoidFile(StreamWriter hFile)
		{
		}
		public override void WriteFile(StreamWriter hFile)
		{
			// Area lists are emptied before each write, so a favorite system file carries no area
			// entries and the in-memory lists stay empty afterwards.
			AreaStateList.Clear();
			AreaCountyList.Clear();
			base.WriteFile(hFile);
		}

		protected override void AppendChildren()
		{
			LastGroup = new flTGroup(this);
			TGroupList.Add(LastGroup);
		}
		protected override void AppendSite()
		{
			LastSite = new flSite(this);
			SiteList.Add(LastSite);
		}

		public flTGroup GetFaveGroup(string name)
		{
			foreach (flTGroup dept in TGroupList)
			{
				// Returns the first group whose name matches exactly; null lets the caller create
				// a new group.
				if (dept.NameTag.ToString() == name)
				{
					return dept;
				}
			}
			return null;
		}
		/// <summary>
		/// Groups are searched before sites, so a group and a site with the same name resolve to
		/// the group.
		/// </summary>
		public SntlDB_Node GetFaveDept(string name)
		{
			foreach (flTGroup dept in TGroupList)
			{
				if (dept.NameTag.ToString() == name)
				{
					return dept;
				}
			}
			foreach (flSite dept in SiteList)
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
			// The lookup uses the GUI name and the system type, and the root list changes only
			// when a matching system is found.
			var SelectedSystem = FavoriteList.GetFaveSystem(NameTag.ToGuiString(), SystemTypes);
			if (SelectedSystem != null)
			{
				Modified = true;
				FavoriteList.flSystemList.Remove(SelectedSystem);
			}
		}
	}
}

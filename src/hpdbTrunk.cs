using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// データベース上のトランクシステム
	/// Sites with their frequencies, talkgroup groups with their talkgroups, the lockout group,
	/// the unit ID group and the fleet map.
	/// </summary>
	public class hpdbTrunk : hpdbSystem
	{
		public List<hpdbTGroup> TGroupList = new List<hpdbTGroup>();
		public List<hpdbSite> SiteList = new List<hpdbSite>();
		public hpdbLGroup LGroup;
		public hpdbUGroup UGroup;
		/// <summary>
		/// Null while the system has no fleet map.
		/// </summary>
		public hpdbFleetMap hpdbFleetMap;

		protected hpdbTGroup LastGroup;
		protected hpdbSite LastSite;
		/// <summary>
		/// The site or group read last; "Rectangle" lines belong to it.
		/// </summary>
		protected hpdbDepartment LastDept;

		public hpdbTrunk()
			: this((HpDB_Node)null)
		{
		}
		public hpdbTrunk(HpDB_Node parent)
			: base(parent)
		{
			CommandTag = "Trunk";
			NameTag.Title = "System Name";
			MyId.IdType = ID_TYPE.TrunkId;

			LGroup = new hpdbLGroup(this);
			UGroup = new hpdbUGroup(this);
			hpdbFleetMap = null;
		}

		internal override ItemClass[] FileItems
		{
			get
			{
				// Field order in a system line: own id, parent id, name, avoid placeholder, a
				// reserved field, system type, then the fields that the favorites record uses for
				// the system settings, reserved here. Reading and copying go by this position.
				return new ItemClass[]
				{
					MyId,
					ParentId,
					NameTag,
					DummyAvoid,
					Reserve,
					SystemType,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
				};
			}
		}

		/// <summary>
		/// Fleet maps belong to Motorola systems.
		/// </summary>
		public override Gui3state EnableFleetMap
		{
			get
			{
				return SystemType.IsMotorola() ? Gui3state.Enable : Gui3state.Invisible;
			}
		}

		public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
		{
			// The base reads the system line itself; child lines go to the site or group created
			// last, so they must follow their owner in the file.
			base.ReadFile(CmdTag, MyId, ParentId, Parameter);

			switch (CmdTag)
			{
				case "Site":
					AppendSite();
					LastDept = LastSite;
					LastSite.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "T-Freq":
				case "BandPlan_Mot":
				case "BandPlan_P25":
					if (LastSite != null) LastSite.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "T-Group":
					AppendChildren();
					LastDept = LastGroup;
					LastGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "TGID":
					if (LastGroup != null) LastGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "Rectangle":
					if (LastDept != null) LastDept.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "AvoidTgids":
					LGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "UnitIds":
					UGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "FleetMap":
					hpdbFleetMap = new hpdbFleetMap(this);
					hpdbFleetMap.ReadFile(CmdTag, MyId, ParentId, Parameter);
					break;
				case "AreaState":
					{
						hpdbAreaState node = new hpdbAreaState(this);
						node.ReadFile(CmdTag, MyId, ParentId, Parameter);
						AreaStateList.Add(node);
					}
					break;
				case "AreaCounty":
					{
						hpdbAreaCounty node = new hpdbAreaCounty(this);
						node.ReadFile(CmdTag, MyId, ParentId, Parameter);
						AreaCountyList.Add(node);
					}
					break;
				case "DQKs_Status":
					if (DqksStatus != null) DqksStatus.ReadFile(CmdTag, Parameter);
					break;
			}
		}

		public override void WriteFile(StreamWriter hFile)
		{
			// System line, areas, quick-key status and fleet map first; then each site and each
			// group followed by its own children, so every child line follows its owner.
			base.WriteFile(hFile);

			foreach (hpdbAreaState node in AreaStateList)
			{
				node.WriteFile(hFile);
			}
			foreach (hpdbAreaCounty node in AreaCountyList)
			{
				node.WriteFile(hFile);
			}
			if (DqksStatus != null) DqksStatus.WriteFile(hFile);
			if (hpdbFleetMap != null) hpdbFleetMap.WriteFile(hFile);

			foreach (hpdbSite site in SiteList)
			{
				site.WriteFile(hFile);
			}
			foreach (hpdbTGroup group in TGroupList)
			{
				group.WriteFile(hFile);
			}
			LGroup.WriteFile(hFile);
			UGroup.WriteFile(hFile);
		}

		public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
		{
			// A line holding only the system entry means the whole system is avoided.
			if (Parameter.Count == 1)
			{
				Avoid.Value = true;
				return;
			}
			// The system field is removed so the next field names the group or site.
			Parameter.RemoveAt(0);

			hpdbTGroup group = hpdblib.Search<hpdbTGroup>(Parameter[0], TGroupList);
			if (group != null)
			{
				group.LoadAvoidFile(CmdTag, Parameter);
				return;
			}
			hpdbSite site = hpdblib.Search<hpdbSite>(Parameter[0], SiteList);
			if (site != null)
			{
				site.LoadAvoidFile(CmdTag, Parameter);
			}
		}

		public override void WriteAvoidFile(StreamWriter hFile)
		{
			base.WriteAvoidFile(hFile);
			foreach (hpdbSite site in SiteList)
			{
				site.WriteAvoidFile(hFile);
			}
			foreach (hpdbTGroup group in TGroupList)
			{
				group.WriteAvoidFile(hFile);
			}
		}

		public static List<string> GetFileItemTags()
		{
			List<string> Tags = hpdbSite.GetFileItemTags();
			Tags.AddRange(hpdbTGroup.GetFileItemTags());
			Tags.AddRange(hpdbLGroup.GetFileItemTags());
			Tags.AddRange(hpdbUGroup.GetFileItemTags());
			Tags.Add("Trunk");
			Tags.Add("FleetMap");
			Tags.Add("AreaState");
			Tags.Add("AreaCounty");
			Tags.Add("DQKs_Status");
			return Tags;
		}

		protected virtual void AppendChildren()
		{
			LastGroup = new hpdbTGroup(this);
			TGroupList.Add(LastGroup);
		}

		protected virtual void AppendSite()
		{
			LastSite = new hpdbSite(this);
			SiteList.Add(LastSite);
		}

		/// <summary>
		/// Finds or creates the favorites copy of this system. A new copy takes the system fields,
		/// the fleet map, the quick-key status and all sites, since a trunked system is received
		/// through its sites whatever groups are added.
		/// </summary>
		public flTrunk AppendFavorite(FavoriteRoot FavoriteList, hpdbTrunk hpdbSystem)
		{
			// An existing favorite system with the same name and type is reused; one of the wrong
			// kind stops the copy with a message.
			SntlDB_Node Node = FavoriteList.GetFaveSystem(hpdbSystem.NameTag.ToString(), hpdbSystem.SystemTypes);
			if (Node != null && !(Node is flTrunk))
			{
				SentinelMessage.Show(SntlMsgId.InvalidFavoriteSystemType, "System Name = " + hpdbSystem.NameTag.ToString());
				return null;
			}
			flTrunk flSystem = Node as flTrunk;

			if (flSystem == null)
			{
				flSystem = new flTrunk(FavoriteList);
				ItemClass[] Src = hpdbSystem.FileItems;
				ItemClass[] Des = flSystem.FileItems;

				for (int i = 0; i < Math.Min(Src.Length, Des.Length); i++)
				{
					Des[i].FromHpdb(Src[i].ToHpdbString());
				}
				flSystem.Avoid.FromHpdb(hpdbSystem.Avoid.ToHpdbString());

				flSystem.Modified = true;
				FavoriteList.flSystemList.Add(flSystem);

				if (hpdbSystem.DqksStatus != null) hpdbSystem.DqksStatus.AppendFavorite(flSystem);
				if (hpdbSystem.hpdbFleetMap != null) hpdbSystem.hpdbFleetMap.AppendFavorite(flSystem);

				foreach (hpdbSite site in hpdbSystem.SiteList)
				{
					site.AppendFavorite(flSystem, site);
				}
			}
			return flSystem;
		}

		public override void AppendFavorite(FavoriteRoot FavoriteList)
		{
			flTrunk flSystem = this.AppendFavorite(FavoriteList, this);
			if (flSystem == null) return;

			foreach (hpdbTGroup hpdbGroup in TGroupList)
			{
				flTGroup flGroup = hpdbGroup.AppendFavorite(flSystem, hpdbGroup);
				// A group that cannot be added ends the whole copy.
				if (flGroup == null) return;

				foreach (hpdbTgid hpdbTgid in hpdbGroup.TgidList)
				{
					hpdbTgid.AppendFavorite(flGroup, hpdbTgid);
				}
			}
			LGroup.ImportTo(flSystem, LGroup);
			UGroup.AppendFavorite(flSystem, UGroup);
		}

		public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
		{
			SntlDB_Node Node = new hpdbTrunk();
			Node.Parent = Parent;
			return Node;
		}

		public override bool CheckDuplicationNameTag(string name, bool bExceptMe)
		{
			if (NameTag.DuplicationLevel == DuplicateAlert.NoProblem) return false;

			List<hpdbSystem> DuplicateArray = null;
			if (Parent is StateDb)
			{
				DuplicateArray = (Parent as StateDb).hpdbSystemList;
			}
			if (Parent is FavoriteRoot)
			{
				DuplicateArray = (Parent as FavoriteRoot).flSystemList;
			}
			if (DuplicateArray != null)
			{
				foreach (hpdbSystem node in DuplicateArray)
				{
					if (node == this && bExceptMe) continue;
					if (node.NameTag.ToString() == name) return true;
				}
			}
			return false;
		}
	}
}

/*
 * Trunked talkgroup department in the scanner database, holding coverage rectangles and a list of
 * channels. ReadFile attaches Rectangle and TGID lines, and WriteFile writes them after the group
 * row. Avoid-file entries are routed to a channel by their second field. AppendFavorite builds the
 * favorites path (system, group, then each channel) and reuses any group or channel that already
 * exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// データベース上のトランクグループ（部門と同じ扱いとする）
	/// </summary>
	public class hpdbTGroup : hpdbDepartment
	{
		public List<hpdbTgid> TgidList = new List<hpdbTgid>();

		/// <summary>
		/// The channel most recently created by AppendChildren; ReadFile fills it right afterwards.
		/// </summary>
		protected hpdbTgid LastTgid;

		public hpdbTGroup()
			: this((HpDB_Node)null)
		{

		}
		public hpdbTGroup(HpDB_Node parent)
			: base(parent)
		{
			CommandTag = "T-Group";
			NameTag.Title = "Department/Site Name";
			NameTag.SetEditorTitle("Department Name");
			GroupType.Type = GroupTypes.TGroup;
			MyId.IdType = ID_TYPE.TGroupId;
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				return new ItemClass[] { MyId, ParentId, NameTag,
				DummyAvoid, Latitude, Longitude, GpsRange, LocType, Reserve
				};
			}
		}
		internal override ItemClass[] EditorItems
		{
			get
			{
				return new ItemClass[] { NameTag, Avoid, QuickKey };
			}
		}
		/// <summary>
		/// チャンネル数
		/// </summary>
		public override int NumberOfChannels
		{
			get
			{
				return TgidList.Count;
			}
		}
		public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
		{
			base.ReadFile(CmdTag, MyId, ParentId, Parameter);
			if (CmdTag == "Rectangle")
			{
				var hpDBRectangle = new hpdbRectangle(this);
				hpDBRectangle.ReadFile(CmdTag, MyId, ParentId, Parameter);
				Rectangles.Add(hpDBRectangle);
			}
			if (CmdTag == "TGID")
			{
				// The virtual call lets a favorite group create an flTgid instead.
				AppendChildren();
				LastTgid.ReadFile(CmdTag, MyId, ParentId, Parameter);
			}
		}
		protected virtual void AppendChildren()
		{
			LastTgid = new hpdbTgid(this);
			TgidList.Add(LastTgid);
		}
		public override void WriteFile(StreamWriter hFile)
		{
			base.WriteFile(hFile);
			foreach (var childNode in Rectangles)
			{
				childNode.WriteFile(hFile);
			}
			foreach (var childNode in TgidList)
			{
				childNode.WriteFile(hFile);
			}
		}
		public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
		{
			// A one-entry list avoids the whole group. A longer list loses its first entry: [g, t]
			// becomes [t], TgidList is searched for t, and that channel gets [t]. The caller's
			// list is changed in place, and an unknown channel is ignored.
			if (Parameter.Count == 1)
			{
				Avoid.Value = true;
				return;
			}
			Parameter.RemoveAt(0);
			var tgid = hpdblib.Search(Parameter[0], TgidList);
			if (tgid != null)
			{
				tgid.LoadAvoidFile(CmdTag, Parameter);
			}
		}
		public override void WriteAvoidFile(StreamWriter hFile)
		{
			// The group's own entry is written before its channels' entries.
			base.WriteAvoidFile(hFile);
			foreach (var tgid in TgidList)
			{
				tgid.WriteAvoidFile(hFile);
			}
		}

		public static List<string> GetFileItemTags()
		{
			List<string> list = new List<string>();
			list.AddRange(hpdbTgid.GetFileItemTags());
			list.Add("Rectangle");
			list.Add("T-Group");
			return list;
		}

		public flTGroup AppendFavorite(flTrunk FaveSystem, hpdbTGroup hpdbGroup)
		{
			// Groups are reused by exact name, so each name appears once per favorite system;
			// fields and rectangles are copied only for a new group.
			flTGroup FaveTGroup = FaveSystem.GetFaveGroup(hpdbGroup.NameTag.ToString());
			if (FaveTGroup == null)
			{
				FaveTGroup = new flTGroup(FaveSystem);
				ItemClass[] items = FileItems;
				ItemClass[] faveItems = FaveTGroup.FileItems;
				// Both layouts have nine slots and are copied by position. ID values land in
				// Reserve slots, and DummyAvoid lands in Avoid before the real Avoid value
				// replaces it.
				for (int i = 0; i < Math.Min(items.Length, faveItems.Length); i++)
				{
					faveItems[i].FromHpdb(items[i].ToHpdbString());
				}
				foreach (var rect in hpdbGroup.Rectangles)
				{
					FaveTGroup.Rectangles.Add(rect.Clone(FaveSystem));
				}
				FaveTGroup.Avoid.FromHpdb(Avoid.ToHpdbString());
				FaveTGroup.Modified = true;
				FaveSystem.TGroupList.Add(FaveTGroup);
			}
			return FaveTGroup;
		}
		public override void AppendFavorite(FavoriteRoot FavoriteList)
		{
			hpdbTrunk hpdbSystem = Parent as hpdbTrunk;
			var hpdbDept = this;
			// Each step returns the favorite node for the next one; a null result stops the copy
			// before any channel is added.
			flTrunk flTrunk = hpdbSystem.AppendFavorite(FavoriteList, hpdbSystem);
			if (flTrunk == null)
			{
				return;
			}
			flTGroup flGroup = hpdbDept.AppendFavorite(flTrunk, hpdbDept);
			if (flGroup == null)
			{
				return;
			}
			foreach (hpdbTgid hpdbTgid in hpdbDept.TgidList)
			{
				hpdbTgid.AppendFavorite(flGroup, hpdbTgid);
			}
		}

		public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
		{
			SntlDB_Node faveItem = new flTGroup();
			faveItem.Parent = Parent;
			return faveItem;
		}
		public override bool CheckDuplicationNameTag(string name, bool bExceptMe)
		{
			// Same check as for a site, but against the trunk's TGroupList.
			if (NameTag.DuplicationLevel == DuplicateAlert.NoProblem)
			{
				return false;
			}
			var trunk = Parent as hpdbTrunk;
			if (trunk != null)
			{
				foreach (hpdbTGroup item in trunk.TGroupList)
				{
					if (item == this && bExceptMe)
					{
						continue;
					}
					if (item.NameTag.ToString() == name)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}

/*
 * Represents a conventional department of the database. It owns its channels and rectangles,
 * routes the "Rectangle" and "C-Freq" lines that follow it in the file to them, and writes itself
 * back as its own line, then its rectangles, then its channels. Avoid-file lines are passed on to
 * the channel they name. To add the group to favorites, it finds or makes the favorites system,
 * then finds or makes a favorites group by name, and then copies each channel, skipping ones
 * already there. LastCFrequency is the channel created most recently while reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// データベース上のコンベンショナルグループ（部門）
	/// </summary>
	public class hpdbCGroup : hpdbDepartment
	{
		public List<hpdbCFrequency> CFrequencyList = new List<hpdbCFrequency>();

		/// <summary>
		/// Set by AppendChildren; it is the channel that the current "C-Freq" line fills.
		/// </summary>
		protected hpdbCFrequency LastCFrequency;

		public hpdbCGroup()
			: this((HpDB_Node)null)
		{
		}
		public hpdbCGroup(HpDB_Node parent)
			: base(parent)
		{
			CommandTag = "C-Group";
			NameTag.Title = "Department/Site Name";
			NameTag.SetEditorTitle("Department Name");
			GroupType.Type = GroupTypes.CGroup;
			MyId.IdType = ID_TYPE.CGroupId;
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				// Same column order as the "T-Group" record.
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
				// Counts the channels held, in place of the base's zero.
				return CFrequencyList.Count;
			}
		}
		public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
		{
			// The base sees every line first; the checks below only add children.
			base.ReadFile(CmdTag, MyId, ParentId, Parameter);
			if (CmdTag == "Rectangle")
			{
				var hpDBRectangle = new hpdbRectangle(this);
				hpDBRectangle.ReadFile(CmdTag, MyId, ParentId, Parameter);
				Rectangles.Add(hpDBRectangle);
			}
			if (CmdTag == "C-Freq")
			{
				// A "C-Freq" line fills a new channel created for it, so channels must follow
				// their group in the file.
				AppendChildren();
				LastCFrequency.ReadFile(CmdTag, MyId, ParentId, Parameter);
			}
		}
		/// <summary>
		/// Virtual, so a derived group can create its own channel type; it must set LastCFrequency,
		/// because ReadFile fills that object right after.
		/// </summary>
		protected virtual void AppendChildren()
		{
			LastCFrequency = new hpdbCFrequency(this);
			CFrequencyList.Add(LastCFrequency);
		}
		public override void WriteFile(StreamWriter hFile)
		{
			// Rectangles and channels are written after the group's own line, so on reading each
			// child line finds its group already created.
			base.WriteFile(hFile);
			foreach (var childNode in Rectangles)
			{
				childNode.WriteFile(hFile);
			}
			foreach (var childNode in CFrequencyList)
			{
				childNode.WriteFile(hFile);
			}
		}
		public override void LoadAvoidFile(string CmdTag, List<string> Parameter)
		{
			// A single field names only this group, so the whole group is avoided. Otherwise the
			// group field is dropped from the caller's list and the next field names a channel:
			// ["Dept", "Ch 1"] becomes ["Ch 1"], which is searched by that name; a name that is
			// not found is ignored.
			if (Parameter.Count == 1)
			{
				Avoid.Value = true;
				return;
			}
			Parameter.RemoveAt(0);
			var freq = hpdblib.Search(Parameter[0], CFrequencyList);
			if (freq != null)
			{
				freq.LoadAvoidFile(CmdTag, Parameter);
			}
		}
		public override void WriteAvoidFile(StreamWriter hFile)
		{
			// The group's own entry is written first, then each channel's.
			base.WriteAvoidFile(hFile);
			foreach (var freq in CFrequencyList)
			{
				freq.WriteAvoidFile(hFile);
			}
		}

		/// <summary>
		/// Tags this group reads: its channels' tag, plus "Rectangle" and its own "C-Group".
		/// </summary>
		public static List<string> GetFileItemTags()
		{
			List<string> list = new List<string>();
			list.AddRange(hpdbCFrequency.GetFileItemTags());
			list.Add("Rectangle");
			list.Add("C-Group");
			return list;
		}

		public flCGroup AppendFavorite(flConventional FaveSystem, hpdbCGroup hpdbGroup)
		{
			// Reuses a favorites group with the same name, so a repeated add merges into one group.
			flCGroup FaveCGroup = FaveSystem.GetFaveGroup(hpdbGroup.NameTag.ToString());
			if (FaveCGroup == null)
			{
				FaveCGroup = new flCGroup(FaveSystem);
				// Copied by position up to the shorter array; Avoid is not among FileItems and is
				// copied separately below.
				ItemClass[] items = hpdbGroup.FileItems;
				ItemClass[] faveItems = FaveCGroup.FileItems;
				for (int i = 0; i < Math.Min(items.Length, faveItems.Length); i++)
				{
					faveItems[i].FromHpdb(items[i].ToHpdbString());
				}
				foreach (var rect in hpdbGroup.Rectangles)
				{
					// Each rectangle is cloned under the favorites group as its owner.
					FaveCGroup.Rectangles.Add(rect.Clone(FaveCGroup));
				}
				FaveCGroup.Avoid.FromHpdb(hpdbGroup.Avoid.ToHpdbString());
				FaveCGroup.Modified = true;
				FaveSystem.CGroupList.Add(FaveCGroup);
			}
			// Returns the found or new group, so the result is never null here.
			return FaveCGroup;
		}
		public override void AppendFavorite(FavoriteRoot FavoriteList)
		{
			hpdbConventional hpdbSystem = Parent as hpdbConventional;
			flConventional flSystem = hpdbSystem.AppendFavorite(FavoriteList, hpdbSystem);
			if (flSystem == null)
			{
				return;
			}
			flCGroup flGroup = AppendFavorite(flSystem, this);
			if (flGroup == null)
			{
				return;
			}
			// The two-argument overload skips channels the favorites group already holds, so
			// adding a group twice does not duplicate them.
			foreach (hpdbCFrequency hpdbCF in CFrequencyList)
			{
				hpdbCF.AppendFavorite(flGroup, hpdbCF);
			}
		}

		public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
		{
			SntlDB_Node faveItem = new flCGroup();
			faveItem.Parent = Parent;
			return faveItem;
		}
		/// <summary>
		/// True when another group of the same conventional system has the given name. bExceptMe
		/// skips this group, so a rename check does not match itself. A NoProblem level turns the
		/// check off, and a group whose parent is not conventional reports no duplicate.
		/// </summary>
		public override bool CheckDuplicationNameTag(string name, bool bExceptMe)
		{
			if (NameTag.DuplicationLevel == DuplicateAlert.NoProblem)
			{
				return false;
			}
			var conventional = Parent as hpdbConventional;
			if (conventional != null)
			{
				foreach (hpdbCGroup item in conventional.CGroupList)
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

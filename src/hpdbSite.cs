/*
 * Site of a trunked system in the scanner database, holding band-type fields, optional Motorola
 * and P25 band plans, coverage rectangles and trunk frequencies. ReadFile attaches child lines by
 * tag, and WriteFile emits them back in a fixed order. The editor rows and band-plan visibility
 * follow the system's type, and AppendFavorite copies the whole site into a favorites system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// hpdb系統の設置場所
	/// </summary>
	public class hpdbSite : hpdbDepartment
	{
		internal MotBandTypeItem MotBandType;
		internal EdacsBandTypeItem EdacsBandType;
		
		internal hpdbBandPlan_Mot MotBandPlan;		//Mot	//RR
		internal hpdbBandPlan_P25 P25BandPlan;		//P25	//Site

		/// <summary>
		/// The frequency created most recently; ReadFile fills it right after AppendTrunkFrequency
		/// creates it.
		/// </summary>
		protected hpdbTFrequency LastTFrequency;

		internal List<hpdbTFrequency> TFrequencyList = new List<hpdbTFrequency>();

		public hpdbSite()
			: this((HpDB_Node)null)
		{
		}
		public hpdbSite(HpDB_Node parent)
			: base(parent)
		{
			MotBandType = new MotBandTypeItem(this);
			EdacsBandType = new EdacsBandTypeItem(this);

			CommandTag = "Site";
			NameTag.Title = "Department/Site Name";
			NameTag.SetEditorTitle("Site Name");
			GroupType.Type = GroupTypes.Site;
			MyId.IdType = ID_TYPE.SiteId;
			Title = "Site";

			EnableCopy = false;
			EnableRename = false;
			EnableAvoid = true;
			EnableAddFave = false;//お気に入りへは追加できません
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				return new ItemClass[] { MyId, ParentId, NameTag,
				DummyAvoid, Latitude, Longitude, GpsRange, Modulation,
				MotBandType, EdacsBandType, LocType,
				Reserve, Reserve, Reserve, Reserve, Reserve };
			}
		}
		internal override ItemClass[] EditorItems
		{
			get
			{
				hpdbSystem hpdbSystem = ParentSystem as hpdbSystem;
				List<ItemClass> items = new List<ItemClass>();
				items.Add(NameTag);
				items.Add(Avoid);
				// Rows are added in order. For example, an EDACS system gives NameTag, Avoid,
				// Modulation, EdacsBandType, Attenuator and QuickKey, followed by any rows whose
				// later checks hold.
				switch (hpdbSystem.SystemType.SystemType)
				{
					case SystemTypes.Motorola:
					case SystemTypes.MotoTrbo:
					case SystemTypes.DmrOneFrequency:
					case SystemTypes.Edacs:
					case SystemTypes.Ltr:
						items.Add(Modulation);
						break;
				}
				if (hpdbSystem.SystemType.IsEdcas())
				{
					items.Add(EdacsBandType);
				}
				items.Add(Attenuator);
				items.Add(QuickKey);
				if (hpdbSystem.SystemType.IsMotorola())
				{
					items.Add(P25WaitingTime);
				}
				if (hpdbSystem.SystemType.IsEnableDigitalThreshold())
				{
					items.Add(P25ThresholdMode);
					items.Add(P25ThresholdLevel);
				}
				return items.ToArray();
			}
		}

		/// <summary>
		/// チャンネル数
		/// </summary>
		public override int NumberOfChannels
		{
			get
			{
				return TFrequencyList.Count;
			}
		}

		public override Gui3state EnableBandPlan
		{
			get
			{
				// Band plans are offered only for P25 Standard, P25 X2-TDMA and Motorola; every
				// other type hides the control.
				hpdbTrunk hpdbTrunk = Parent as hpdbTrunk;
				switch (hpdbTrunk.SystemType.SystemType)
				{
					case SystemTypes.P25Standard:
					case SystemTypes.P25X2_TDMA:
					case SystemTypes.Motorola:
						return Gui3state.Enable;
					default:
						return Gui3state.Invisible;
				}
			}
		}
		public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
		{
			// The base class handles common tags first. A second BandPlan line of the same kind
			// replaces the earlier plan.
			base.ReadFile(CmdTag, MyId, ParentId, Parameter);
			if (CmdTag == "T-Freq")
			{
				// The virtual call lets a favorite site create an flTFrequency instead.
				AppendTrunkFrequency();
				LastTFrequency.ReadFile(CmdTag, MyId, ParentId, Parameter);
			}
			else if (CmdTag == "Rectangle")
			{
				var hpDBRectangle = new hpdbRectangle(this);
				hpDBRectangle.ReadFile(CmdTag, MyId, ParentId, Parameter);
				Rectangles.Add(hpDBRectangle);
			}
			else if (CmdTag == "BandPlan_Mot")
			{
				var BandPlan = new hpdbBandPlan_Mot(this);
				BandPlan.ReadFile(CmdTag, MyId, ParentId, Parameter);
				MotBandPlan = BandPlan;
			}
			else if (CmdTag == "BandPlan_P25")
			{
				var BandPlan = new hpdbBandPlan_P25(this);
				BandPlan.ReadFile(CmdTag, MyId, ParentId, Parameter);
				P25BandPlan = BandPlan;
			}
		}
		protected virtual void AppendTrunkFrequency()
		{
			LastTFrequency = new hpdbTFrequency(this);
			TFrequencyList.Add(LastTFrequency);
		}
		public override void WriteFile(StreamWriter hFile)
		{
			// Written in this order: the site row, the Motorola plan, the P25 plan, the
			// rectangles, then the frequencies.
			base.WriteFile(hFile);

			if (MotBandPlan != null)
			{
				MotBandPlan.WriteFile(hFile);
			}
			if (P25BandPlan != null)
			{
				P25BandPlan.WriteFile(hFile);
			}
			foreach (var childNode in Rectangles)
			{
				childNode.WriteFile(hFile);
			}
			foreach (var childNode in TFrequencyList)
			{
				childNode.WriteFile(hFile);
			}
		}
		/// <summary>
		/// Tags handled within a site, including frequency tags: T-Freq, Site, BandPlan_Mot,
		/// BandPlan_P25, Rectangle.
		/// </summary>
		public static List<string> GetFileItemTags()
		{
			List<string> list = new List<string>();
			list.AddRange(hpdbTFrequency.GetFileItemTags());
			list.Add("Site");
			list.Add("BandPlan_Mot");
			list.Add("BandPlan_P25");
			list.Add("Rectangle");
			return list;
		}

		/// <summary>
		/// Always adds a new site without looking for an existing one. Field values come from this
		/// instance, while rectangles, band plans and frequencies come from the hpdbSite argument.
		/// </summary>
		public void AppendFavorite(flTrunk FaveSystem, hpdbSite hpdbSite)
		{
			var FaveSite = new flSite(FaveSystem);
			ItemClass[] items = FileItems;
			ItemClass[] faveItems = FaveSite.FileItems;
			// Fields are copied by position as file strings. Both layouts have 16 slots, so slot 3
			// takes DummyAvoid's value, and the Avoid copy below then replaces it with the real
			// setting.
			for (int i = 0; i < Math.Min(items.Length, faveItems.Length); i++)
			{
				faveItems[i].FromHpdb(items[i].ToHpdbString());
			}
			foreach (var rect in hpdbSite.Rectangles)
			{
				// Rectangles are cloned against the favorites system rather than shared.
				FaveSite.Rectangles.Add(rect.Clone(FaveSystem));
			}

			FaveSite.Avoid.FromHpdb(Avoid.ToHpdbString());
			FaveSystem.SiteList.Add(FaveSite);
			if (hpdbSite.MotBandPlan != null)
			{
				hpdbSite.MotBandPlan.AppendFavorite(FaveSite);
			}
			if (hpdbSite.P25BandPlan != null)
			{
				hpdbSite.P25BandPlan.AppendFavorite(FaveSite);
			}
			// Each frequency is copied by position. Slots 4 to 6 carry Frequency, Lcn and the code
			// field across, and which code field is used depends on the parent system's type.
			foreach (var hpdbTFrequency in hpdbSite.TFrequencyList)
			{
				var flTFrequency = new flTFrequency(FaveSite);
				ItemClass[] TFitems = hpdbTFrequency.FileItems;
				ItemClass[] TFfaveItems = flTFrequency.FileItems;
				for (int j = 0; j < Math.Min(TFitems.Length, TFfaveItems.Length); j++)
				{
					TFfaveItems[j].FromHpdb(TFitems[j].ToHpdbString());
				}
				FaveSite.TFrequencyList.Add(flTFrequency);
			}
		}
		public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
		{
			SntlDB_Node faveItem = new flSite();
			faveItem.Parent = Parent;
			return faveItem;
		}
		public override bool CheckDuplicationNameTag(string name, bool bExceptMe)
		{
			// Names whose duplication level is NoProblem are never reported as duplicates.
			if (NameTag.DuplicationLevel == DuplicateAlert.NoProblem)
			{
				return false;
			}
			// Only sibling sites of the same trunk are compared. bExceptMe skips this site so that
			// a rename can keep its own name, and a parent that is not a trunk gives false.
			var trunk = Parent as hpdbTrunk;
			if (trunk != null)
			{
				foreach (hpdbSite item in trunk.SiteList)
				{
					if (item == this && bExceptMe)
					{
						continue;
					}
					if(item.NameTag.ToString()== name)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}

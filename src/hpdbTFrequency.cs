/*
 * Frequency row of a trunked site, holding the frequency together with LCN, DMR color code and
 * NXDN RAN fields. Both the file layout and the GUI row choose which of these appear from the
 * owning system's type. Its favorite copy is an flTFrequency.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// トランクデータベースの周波数
	/// </summary>
	public class hpdbTFrequency : HpDB_Node
	{
		public FrequencyItem Frequency;
		public TrunkLcnItem Lcn;
		public TrunkDmrColorCodeItem ColorCode;
		public TrunkNxdnRanAreaCodeItem RanAreaCode;
		public TrunkNxdnRanCodeItem RanCode;
		public hpdbTFrequency(HpDB_Node parent)
			: base(parent)
		{
			Initialize();
		}
		public hpdbTFrequency()
			: base((HpDB_Node)null)
		{
			Initialize();
		}
		/// <summary>
		/// Both constructors share this setup. It must run before FileItems or GuiItems are read,
		/// because both return these fields.
		/// </summary>
		private void Initialize()
		{
			Frequency = new FrequencyItem(this);
			Lcn = new TrunkLcnItem(this);
			ColorCode = new TrunkDmrColorCodeItem(this);
			RanAreaCode = new TrunkNxdnRanAreaCodeItem(this);
			RanCode = new TrunkNxdnRanCodeItem(this);
			MyId.IdType = ID_TYPE.TFreqId;
			Title = "Frequency";
			CommandTag = "T-Freq";

			EnableCopy = false;
			EnableRename = false;
			EnableAvoid = false;
			EnableAddFave = false;
		}

		internal override ItemClass[] FileItems
		{
			get
			{
				var items = new ItemClass[]{
					MyId, ParentId, Reserve, Reserve, Frequency,
					Lcn, ColorCode
				};
				// Slot 6 defaults to ColorCode. An NXDN trunk writes RanAreaCode there and an NXDN
				// one-frequency system writes RanCode, so those systems store no color code;
				// without a system parent, ColorCode stays.
				hpdbSystem hpdbSystem = ParentSystem as hpdbSystem;
				if (hpdbSystem != null)
				{
					switch (hpdbSystem.SystemType.SystemType)
					{
						case SystemTypes.NxdnTrunk:
							items[6] = RanAreaCode;
							break;
						case SystemTypes.NxdnOneFrequency:
							items[6] = RanCode;
							break;
					}
				}
				return items;
			}
		}

		internal override ItemClass[] GuiItems
		{
			get
			{
				var items = new ItemClass[]{
					Frequency
				};
				hpdbSystem hpdbSystem = ParentSystem as hpdbSystem;
				if (hpdbSystem != null)
				{
					// For example, MotoTrbo shows Frequency, Lcn and ColorCode, while Motorola,
					// P25 or a missing system shows Frequency alone.
					switch (hpdbSystem.SystemType.SystemType)
					{
						case SystemTypes.Edacs:
						case SystemTypes.Ltr:
							items = new ItemClass[]{
					Frequency, Lcn};
							break;
						case SystemTypes.MotoTrbo:
							items = new ItemClass[]{
					Frequency, Lcn, ColorCode};
							break;
						case SystemTypes.DmrOneFrequency:
							items = new ItemClass[]{
					Frequency, ColorCode};
							break;
						case SystemTypes.NxdnTrunk:
							items = new ItemClass[]{
					Frequency, Lcn, RanAreaCode};
							break;
						case SystemTypes.NxdnOneFrequency:
							items = new ItemClass[]{
					Frequency, RanCode};
							break;
					}
				}
				return items;
			}
		}
		public static List<string> GetFileItemTags()
		{
			List<string> list = new List<string>();
			list.Add("T-Freq");
			return list;
		}
		public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
		{
			SntlDB_Node faveItem = new flTFrequency();
			faveItem.Parent = Parent;
			return faveItem;
		}
	}
}

/*
 * Models one conventional channel of the scanner database. The constructor builds the per-channel
 * setting items. FileItems gives the column order used to read and write a "C-Freq" line, and
 * GuiItems gives the order the editor shows. To add the channel to a favorites list,
 * AppendFavorite first finds or creates the favorites copy of its conventional system, then of its
 * group, and then copies the channel's file fields by position into a new favorites channel. Every
 * field goes through its database string, so the favorites items parse the same text the file
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// コンベンショナルの周波数チャンネル
	/// </summary>
	public class hpdbCFrequency : HpDB_Node
	{
		public FrequencyItem Frequency;
		public ModulationItem Modulation;
		public CtcssDcsItem CtcssDcs;
		public DigitalSubCodeItem DigitalSubCode;
		public AudioOptionItem AudioOption;
		public FuncTagItem FuncTagId;
		public AttenuatorItem Attenuator;
		public DelayItem Delay;
		public VolumeOffsetItem VolumeOffset;
		public AlertToneOptionItem AlertToneOption;
		public AlertLightOptionItem AlertLightOption;
		public ChannelNumberTagItem NumberTag;
		public PriorityChannelItem PriorityChannel;

		/// <summary>
		/// Builds a channel with a null parent.
		/// </summary>
		public hpdbCFrequency()
			: this((HpDB_Node)null)
		{
		}
		public hpdbCFrequency(HpDB_Node parent)
			: base(parent)
		{
			Frequency = new FrequencyItem(this);
			Modulation = new ModulationItem(this);
			CtcssDcs = new CtcssDcsItem(this);
			DigitalSubCode = new DigitalSubCodeItem(this);
			// AudioOption is handed the CtcssDcs and DigitalSubCode items, so those two must
			// already exist; creating it earlier would pass it nulls.
			AudioOption = new AudioOptionItem(this, CtcssDcs, DigitalSubCode);
			FuncTagId = new FuncTagItem(this);
			Attenuator = new AttenuatorItem(this);
			Delay = new DelayItem(this);
			VolumeOffset = new VolumeOffsetItem(this);
			AlertToneOption = new AlertToneOptionItem(this);
			AlertLightOption = new AlertLightOptionItem(this);
			NumberTag = new ChannelNumberTagItem(this);
			PriorityChannel = new PriorityChannelItem(this);

			CommandTag = "C-Freq";
			NameTag.Title = "Channel Name";
			MyId.IdType = ID_TYPE.CFreqId;
			Title = "Channel";
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				// The order is the column order of the "C-Freq" record; the favorites record keeps
				// slots 4 to 7 and 15 in the same places for positional copying, and fills the
				// Reserve slots with the per-channel settings.
				return new ItemClass[] {
					MyId, ParentId, NameTag,
					DummyAvoid, Frequency, Modulation, CtcssDcs, FuncTagId,
					Reserve, Reserve, Reserve,
					Reserve, Reserve, Reserve, Reserve,
					DigitalSubCode
				};
			}
		}
		/// <summary>
		/// The editor shows Avoid instead of the file's DummyAvoid, and AudioOption in place of the
		/// separate CtcssDcs and DigitalSubCode columns.
		/// </summary>
		internal override ItemClass[] GuiItems
		{
			get
			{
				return new ItemClass[] {
					NameTag, Avoid,
					Frequency, Modulation, AudioOption, FuncTagId,
					Attenuator, Delay, AlertToneOption, AlertLightOption,
					VolumeOffset, NumberTag, PriorityChannel
				};
			}
		}

		public static List<string> GetFileItemTags()
		{
			List<string> list = new List<string>();
			list.Add("C-Freq");
			return list;
		}

		public void AppendFavorite(flCGroup FaveGroup, hpdbCFrequency hpdbFrequency)
		{
			// Skips the copy when the group already holds a channel with this name and frequency.
			flCFrequency FaveChannel = FaveGroup.GetFaveChannel(hpdbFrequency);
			if (FaveChannel == null)
			{
				FaveChannel = new flCFrequency(FaveGroup);
				// Fields are copied by index up to the shorter array. With the 16 slots here, no
				// more than 16 favorites slots are filled, and any further favorites slot keeps
				// its default.
				ItemClass[] items = hpdbFrequency.FileItems;
				ItemClass[] faveItems = FaveChannel.FileItems;
				for (int i = 0; i < Math.Min(items.Length, faveItems.Length); i++)
				{
					faveItems[i].FromHpdb(items[i].ToHpdbString());
				}
				// Avoid is not among FileItems (only DummyAvoid is), so the avoid state is copied
				// on its own.
				FaveChannel.Avoid.FromHpdb(hpdbFrequency.Avoid.ToHpdbString());
				FaveChannel.Modified = true;
				FaveGroup.CFrequencyList.Add(FaveChannel);
			}
		}
		public override void AppendFavorite(FavoriteRoot FavoriteList)
		{
			// The channel sits directly under a group whose parent is a conventional system.
			hpdbConventional hpdbSystem = Parent.Parent as hpdbConventional;
			hpdbCGroup hpdbGroup = Parent as hpdbCGroup;
			flConventional flSystem = hpdbSystem.AppendFavorite(FavoriteList, hpdbSystem);
			// A null system means the favorites side refused or could not make it, so nothing
			// below it is added.
			if (flSystem == null)
			{
				return;
			}
			flCGroup flGroup = hpdbGroup.AppendFavorite(flSystem, hpdbGroup);
			if (flGroup == null)
			{
				return;
			}
			AppendFavorite(flGroup, this);
		}
		/// <summary>
		/// Returns an empty favorites channel hung under the given parent; no fields are copied.
		/// </summary>
		public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
		{
			SntlDB_Node faveItem = new flCFrequency();
			faveItem.Parent = Parent;
			return faveItem;
		}
	}
}

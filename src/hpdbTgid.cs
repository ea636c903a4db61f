/*
 * Talkgroup channel of a trunked department in the scanner database. Its file row keeps the TGID,
 * audio type, function tag and TDMA slot, with reserved slots where the favorite row writes delay,
 * volume and alert settings. The GUI and editor show those settings as well. AppendFavorite copies
 * a channel into a favorites group and creates the favorite system and group along the way when
 * needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// ブロードキャスト/通信トークグループ
	/// </summary>
	public class hpdbTgid : HpDB_Node
	{
		public TgidItem Tgid;
		public TgidAudioTypeItem AudioType;
		public TdmaSlotItem TdmaSlot;
		public FuncTagItem FuncTagId;
		public AlertToneOptionItem AlertToneOption;
		public AlertLightOptionItem AlertLightOption;
		public DelayItem Delay;
		public VolumeOffsetItem VolumeOffset;
		public ChannelNumberTagItem NumberTag;
		public PriorityChannelItem PriorityChannel;

		public hpdbTgid()
			: this((HpDB_Node)null)
		{
		}
		public hpdbTgid(HpDB_Node parent)
			: base(parent)
		{
			Tgid = new TgidItem(this);
			AudioType = new TgidAudioTypeItem(this);
			TdmaSlot = new TdmaSlotItem(this);
			FuncTagId = new FuncTagItem(this);
			AlertToneOption = new AlertToneOptionItem(this);
			AlertLightOption = new AlertLightOptionItem(this);
			Delay = new DelayItem(this);
			VolumeOffset = new VolumeOffsetItem(this);
			NumberTag = new ChannelNumberTagItem(this);
			PriorityChannel = new PriorityChannelItem(this);

			CommandTag = "TGID";
			NameTag.Title = "Channel Name";
			MyId.IdType = ID_TYPE.Tid;
			Title = "Channel";
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				return new ItemClass[] {
					MyId, ParentId, NameTag,
					DummyAvoid, Tgid, AudioType, FuncTagId,
					Reserve, Reserve, Reserve,
					Reserve, Reserve,Reserve, Reserve,
					Reserve, TdmaSlot
				};
			}
		}
		internal override ItemClass[] GuiItems
		{
			get
			{
				var items = new ItemClass[] {
					NameTag,Avoid,
					Tgid,
					AudioType, TdmaSlot, FuncTagId, Delay, AlertToneOption, AlertLightOption,
					VolumeOffset, NumberTag, PriorityChannel
				};
				return items;
			}
		}
		internal override ItemClass[] EditorItems
		{
			get
			{
				hpdbSystem hpdbSystem = ParentSystem as hpdbSystem;
				ItemClass[] tgidItems;
				// Motorola systems edit AudioType; every other type edits TdmaSlot in that
				// position instead.
				if (hpdbSystem.SystemType.SystemType == SystemTypes.Motorola)
				{
					tgidItems = new ItemClass[]
					{
						NameTag,Avoid,
						Tgid,
						AudioType,FuncTagId,
						Delay, AlertToneOption, AlertLightOption,
						VolumeOffset,NumberTag,PriorityChannel
					};
				}
				else
				{
					tgidItems = new ItemClass[]
					{
						NameTag,Avoid,
						Tgid,
						TdmaSlot,FuncTagId,
						Delay, AlertToneOption, AlertLightOption,
						VolumeOffset,NumberTag,PriorityChannel
					};
				}
				return tgidItems;
			}
		}

		public static List<string> GetFileItemTags()
		{
			List<string> list = new List<string>();
			list.Add("TGID");
			return list;
		}

		public flTgid AppendFavorite(flTGroup FaveDept, hpdbTgid hpdbTgid)
		{
			// A channel with the same name and TGID already in the group is returned unchanged, so
			// repeating the add creates no duplicate.
			flTgid FaveChannel = FaveDept.GetFaveChannel(hpdbTgid);
			if (FaveChannel == null)
			{
				FaveChannel = new flTgid(FaveDept);
				ItemClass[] items = FileItems;
				ItemClass[] faveItems = FaveChannel.FileItems;
				// Copied by position over 16 slots, where name, TGID, audio type, function tag and
				// TDMA slot line up. DummyAvoid's value in slot 3 is then replaced by the real
				// Avoid.
				for (int i = 0; i < Math.Min(items.Length, faveItems.Length); i++)
				{
					faveItems[i].FromHpdb(items[i].ToHpdbString());
				}
				FaveChannel.Avoid.FromHpdb(Avoid.ToHpdbString());
				// Only a newly created channel is marked modified; an existing one returned above
				// is left as it is.
				FaveChannel.Modified = true;
				FaveDept.TgidList.Add(FaveChannel);
			}
			return FaveChannel;
		}
		public override void AppendFavorite(FavoriteRoot FavoriteList)
		{
			// The channel's parent is its talkgroup, and its grandparent is the trunked system.
			// The chain runs system, group, then channel, and a null at any step ends it.
			hpdbTrunk hpdbSystem = Parent.Parent as hpdbTrunk;
			var hpdbTGroup = Parent as hpdbTGroup;
			var hpdbTgid = this;
			flTrunk flTrunk = hpdbSystem.AppendFavorite(FavoriteList, hpdbSystem);
			if (flTrunk == null)
			{
				return;
			}
			flTGroup flTGroup = hpdbTGroup.AppendFavorite(flTrunk, hpdbTGroup);
			if (flTGroup == null)
			{
				return;
			}
			hpdbTgid.AppendFavorite(flTGroup, hpdbTgid);
		}
		public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
		{
			SntlDB_Node faveItem = new flTgid();
			faveItem.Parent = Parent;
			return faveItem;
		}
	}
}

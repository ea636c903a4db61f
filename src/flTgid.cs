/*
 * Talkgroup channel in the favorites tree that allows add, delete, avoid and channel rename. Its
 * file row carries per-channel delay, volume, alert tone and light, number tag and priority in the
 * slots that the database layout leaves reserved.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Favorites broadcast/talkgroup
	/// </summary>
	public class flTgid : hpdbTgid
	{
		public flTgid()
			: this((HpDB_Node)null)
		{

		}
		public flTgid(HpDB_Node parent)
			: base(parent)
		{
			EnableCopy = false;
			EnableRename = false;
			EnableAddFave = true;
			EnableDelFave = true;
			EnableAvoid = true;
			EnableRnameChannel = true;
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				return new ItemClass[]
				{
					Reserve, Reserve, NameTag, Avoid, Tgid,
					AudioType, FuncTagId, Delay, VolumeOffset,
					AlertToneOption.AlertTone, AlertToneOption.AlertVolume,
					AlertLightOption.AlertColor, AlertLightOption.AlertPattern,
					NumberTag, PriorityChannel, TdmaSlot
				};
			}
		}
		public override void Remove(FavoriteRoot FavoriteList)
		{
			Modified = true;
			// Removal goes through the owning department's list, which is read as an flTGroup.
			var flGroup = ParentDepartment as flTGroup;
			flGroup.TgidList.Remove(this);
		}
	}
}

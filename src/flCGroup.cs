/*
 * Favorites-list forms of a conventional group and its channels. Both allow add, delete and avoid
 * but block copy and rename; the channel also allows renaming. FileItems gives each record's field
 * order. AppendChildren adds and tracks a new child. Remove marks the node modified and unlinks it
 * from its parent's list.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Favorites conventional group
	/// </summary>
	public class flCGroup : hpdbCGroup
	{
		public flCGroup()
			: this((HpDB_Node)null)
		{

		}
		public flCGroup(HpDB_Node parent)
			: base(parent)
		{
			EnableCopy = false;
			EnableRename = false;
			EnableAddFave = true;
			EnableDelFave = true;
			EnableAvoid = true;
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				return new ItemClass[] { Reserve, Reserve, NameTag,
				Avoid, Latitude, Longitude, GpsRange, LocType, QuickKey
				};
			}
		}
		/// <summary>
		/// Each call appends a fresh channel and makes it LastCFrequency.
		/// </summary>
		protected override void AppendChildren()
		{
			LastCFrequency = new flCFrequency(this);
			CFrequencyList.Add(LastCFrequency);
		}
		/// <summary>
		/// Matches on the database strings, not display text, and returns the first hit or null.
		/// </summary>
		public flCFrequency GetFaveChannel(hpdbCFrequency hpdbFrequency)
		{
			foreach (flCFrequency freq in CFrequencyList)
			{
				// A channel counts as already present only when name and frequency both match.
				if (freq.NameTag.ToHpdbString() == hpdbFrequency.NameTag.ToHpdbString() &&
					freq.Frequency.ToHpdbString() == hpdbFrequency.Frequency.ToHpdbString())
				{
					return freq;
				}
			}
			return null;
		}
		/// <summary>
		/// Assumes the parent system is an flConventional; otherwise the cast gives null and the
		/// next line throws.
		/// </summary>
		public override void Remove(FavoriteRoot FavoriteList)
		{
			Modified = true;
			var flConventional = ParentSystem as flConventional;
			flConventional.CGroupList.Remove(this);
		}
	}

	/// <summary>
	/// Favorites conventional frequency
	/// </summary>
	public class flCFrequency : hpdbCFrequency
	{
		public flCFrequency()
			: this((HpDB_Node)null)
		{

		}
		public flCFrequency(HpDB_Node parent)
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
				// Slots 4 to 7 and 15 line up with the database layout for positional copying.
				return new ItemClass[]
				{
					Reserve, Reserve, NameTag, Avoid,
					Frequency, Modulation, CtcssDcs, FuncTagId,
					Delay, VolumeOffset,
					AlertToneOption.AlertTone, AlertToneOption.AlertVolume,
					AlertLightOption.AlertColor, AlertLightOption.AlertPattern,
					NumberTag, DigitalSubCode, PriorityChannel, Attenuator
				};
			}
		}
		/// <summary>
		/// Assumes the parent department is an flCGroup, as AppendChildren creates it.
		/// </summary>
		public override void Remove(FavoriteRoot FavoriteList)
		{
			Modified = true;
			var flGroup = ParentDepartment as flCGroup;
			flGroup.CFrequencyList.Remove(this);
		}
	}
}

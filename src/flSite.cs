/*
 * Site node in the favorites tree. It allows only deleting and avoiding, writes favorite settings
 * in place of its ID slots and trailing reserved slots, creates flTFrequency children while
 * reading, and detaches itself from its flTrunk on removal.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Favorites site
	/// </summary>
	public class flSite : hpdbSite
	{
		public flSite()
			: this((HpDB_Node)null)
		{

		}
		public flSite(HpDB_Node parent)
			: base(parent)
		{
			EnableCopy = false;
			EnableRename = false;
			EnableAddFave = false;
			EnableDelFave = true;
			EnableAvoid = true;
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				return new ItemClass[]{
					Reserve,
					Reserve,
					NameTag,
					Avoid,
					Latitude,
					Longitude,
					GpsRange,
					Modulation,
					MotBandType,
					EdacsBandType,
					LocType,
					Attenuator,
					P25WaitingTime,
					P25ThresholdMode,
					P25ThresholdLevel,
					QuickKey
				};
			}
		}

		/// <summary>
		/// Overrides the base hook so that frequencies read under a favorite site become
		/// flTFrequency nodes.
		/// </summary>
		protected override void AppendTrunkFrequency()
		{
			LastTFrequency = new flTFrequency(this);
			TFrequencyList.Add(LastTFrequency);
		}
		public override void Remove(FavoriteRoot FavoriteList)
		{
			Modified = true;
			var flTrunk = ParentSystem as flTrunk;
			flTrunk.SiteList.Remove(this);
		}
	}
}

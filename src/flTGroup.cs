/*
 * Talkgroup department in the favorites tree. It allows adding, deleting and avoiding, writes
 * favorite fields such as QuickKey where the database row has IDs, creates flTgid children while
 * reading, finds an existing channel so that a favorite is not added twice, and removes itself
 * from its parent flTrunk.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Favorites trunking group
	/// </summary>
	public class flTGroup : hpdbTGroup
	{
		public flTGroup()
			: this((HpDB_Node)null)
		{

		}
		public flTGroup(HpDB_Node parent)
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
		protected override void AppendChildren()
		{
			LastTgid = new flTgid(this);
			TgidList.Add(LastTgid);
		}
		public flTgid GetFaveChannel(hpdbTgid hpdbTgid)
		{
			foreach (flTgid tgid in TgidList)
			{
				// A channel matches only when both the name and the TGID render to the same file
				// strings; the first match wins, and null means there is none.
				if (tgid.NameTag.ToHpdbString() == hpdbTgid.NameTag.ToHpdbString() &&
					tgid.Tgid.ToHpdbString() == hpdbTgid.Tgid.ToHpdbString())
				{
					return tgid;
				}
			}
			return null;
		}
		public override void Remove(FavoriteRoot FavoriteList)
		{
			Modified = true;
			var flTrunk = ParentSystem as flTrunk;
			flTrunk.TGroupList.Remove(this);
		}
	}
}

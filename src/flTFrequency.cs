/*
 * Trunk frequency node for favorites that permits no edit actions and reuses the base field layout
 * with its first four slots rewritten.
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Favorites trunking frequency
	/// </summary>
	public class flTFrequency : hpdbTFrequency
	{
		public flTFrequency()
			: this((HpDB_Node)null)
		{

		}
		public flTFrequency(HpDB_Node parent)
			: base(parent)
		{
			EnableCopy = false;
			EnableRename = false;
			EnableAddFave = false;
			EnableDelFave = false;
			EnableAvoid = false;
		}
		internal override ItemClass[] FileItems
		{
			get
			{
				ItemClass[] items = base.FileItems;
				// Base layout MyId, ParentId, Reserve, Reserve, Frequency, Lcn, ColorCode becomes
				// Reserve, Reserve, Reserve, Avoid, Frequency, Lcn, ColorCode; the base array is
				// built anew on each call.
				if (items.Length > 3)
				{
					items[0] = Reserve;
					items[1] = Reserve;
					items[2] = Reserve;
					items[3] = Avoid;
				}
				return items;
			}
		}
	}
}

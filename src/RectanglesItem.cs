using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One corner coordinate of a rectangle. The value is kept as an AntarcticCoordinate; files
    /// hold decimal degrees, and the screen follows Database.LocationFormat.
    /// </summary>
    public class RectanglesItem : ItemClass
    {
        internal AntarcticCoordinate coordinate;

        public RectanglesItem(SntlDB_Node owner, bool bLatitude)
            : base(owner)
        {
            ItemType = ItemType.Input;
            coordinate = new AntarcticCoordinate(bLatitude);
            TitleName = bLatitude ? "Latitude" : "Longitude";
        }

        public override string ToString()
        {
            return coordinate.ToString();
        }

        public override string ToHpdbString()
        {
            return coordinate.ToHpdbString();
        }

        public override void FromHpdb(string sz)
        {
            coordinate.TryParseFromHpdb(sz);
        }

        /// <summary>
        /// Text that does not parse leaves the value as it was. The owner is marked modified only
        /// when the value changes.
        /// </summary>
        public override bool FromGui(string a)
        {
            if (!coordinate.IsValidated(a))
            {
                return false;
            }
            UInt32 old = coordinate.LocationValue;
            coordinate.TryParse(a);
            if (old != coordinate.LocationValue && owner != null)
            {
                owner.Modified = true;
            }
            return true;
        }

        public override bool IsValidated(string data)
        {
            bool valid = coordinate.IsValidated(data);
            if (!valid)
            {
                SentinelMessage.Show(SntlMsgId.OverLimit);
            }
            return valid;
        }

        public override int GetWidth()
        {
            return 13;
        }

        public override int Compare(ItemClass item)
        {
            RectanglesItem y = item as RectanglesItem;
            if (y == null) { return 1; }
            return coordinate.LocationValue.CompareTo(y.coordinate.LocationValue);
        }
    }
}

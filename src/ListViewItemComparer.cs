/*
 * Orders ListView rows by the ItemClass stored in the Tag of the subitem at the chosen column. The
 * comparison is delegated to ItemClass.Compare and negated for descending order. Assigning the
 * column that is already selected flips the direction, so repeated clicks on one column alternate
 * between ascending and descending.
 */
using System.Collections;   // IComparer
using System.Windows.Forms; // ListViewItem

namespace HomePatrol_Sentinel
{
    public class ListViewItemComparer : IComparer
    {
        public int Column
        {
            get
            {
                return _column;
            }
            set
            {
                // Example: column 2 ascending, then setting Column = 2 gives descending; setting
                // Column = 3 next keeps descending, now on column 3.
                if (_column == value)
                {
                    if (_order == SortOrder.Ascending)
                    {
                        _order = SortOrder.Descending;
                    }
                    else if (_order == SortOrder.Descending)
                    {
                        _order = SortOrder.Ascending;
                    }
                }
                _column = value;
            }
        }
        public SortOrder Order
        {
            get { return _order; }
            set { _order = value; }
        }
        private int _column;
        private SortOrder _order;

        public ListViewItemComparer()
        {
            _column = 0;
            _order = SortOrder.Ascending;
        }
        public int Compare(object x, object y)
        {
            int returnVal = 0;

            // 引数がnullなら失敗
            if (x == null && y == null)
            {
                return 0;
            }
            // Null sorts before non-null and two nulls are equal; subitem tags below follow the
            // same rule.
            if (x == null)
            {
                return -1;
            }
            if (y == null)
            {
                return 1;
            }

            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            // nullならリターン
            if (itemX == null && itemY == null)
            {
                return 0;
            }
            if (itemX == null)
            {
                return -1;
            }
            if (itemY == null)
            {
                return 1;
            }

            // A tag that is not an ItemClass becomes null here, so it counts as a missing value
            // and sorts first. Column must be a valid subitem index for both rows.
            ItemClass itemXsubItem = itemX.SubItems[Column].Tag as ItemClass;
            ItemClass itemYsubItem = itemY.SubItems[Column].Tag as ItemClass;

            if (itemXsubItem == null && (itemYsubItem == null))
            {
                return 0;
            }
            if (itemXsubItem == null)
            {
                return -1;
            }
            if (itemYsubItem == null)
            {
                return 1;
            }
            returnVal = itemXsubItem.Compare(itemYsubItem);
            if (returnVal != 0)
            {
                // Only a non-zero result is negated for descending order; equal items stay at 0.
                int Order = (_order == SortOrder.Descending) ? -1 : 1;
                return returnVal * Order;
            }
            return 0;
        }
    }
}

using System.Collections;   // IComparer
using System.Collections.Generic;
using System.Windows.Forms; // DataGridViewRow

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Compares two grid rows key by key, in the order of the sort conditions. Each cell is
    /// compared through the ItemClass held in its Tag, as ListViewItemComparer does for list
    /// views.
    /// </summary>
    public class CustomComparer : IComparer
    {
        private List<SortRequest> Conditions;

        public CustomComparer(List<SortRequest> Conditions)
        {
            this.Conditions = Conditions;
        }

        public int Compare(object x, object y)
        {
            DataGridViewRow rowX = x as DataGridViewRow;
            DataGridViewRow rowY = y as DataGridViewRow;

            if (rowX == null && rowY == null)
            {
                return 0;
            }
            if (rowX == null)
            {
                return -1;
            }
            if (rowY == null)
            {
                return 1;
            }

            foreach (SortRequest sc in Conditions)
            {
                // A key whose column was not found in the grid is skipped.
                if (sc.ColumnIndex < 0)
                {
                    continue;
                }

                ItemClass itemX = rowX.Cells[sc.ColumnIndex].Tag as ItemClass;
                ItemClass itemY = rowY.Cells[sc.ColumnIndex].Tag as ItemClass;

                int returnVal;
                if (itemX == null && itemY == null)
                {
                    returnVal = 0;
                }
                else if (itemX == null)
                {
                    returnVal = -1;
                }
                else if (itemY == null)
                {
                    returnVal = 1;
                }
                else
                {
                    returnVal = itemX.Compare(itemY);
                }

                if (returnVal != 0)
                {
                    // Descending order just negates the result of ItemClass.Compare.
                    int Order = (sc.Order == SortOrder.Descending) ? -1 : 1;
                    return returnVal * Order;
                }
            }

            // Rows equal on every key keep their current order.
            return rowX.Index.CompareTo(rowY.Index);
        }
    }
}

using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One sort key chosen in the SortDialogBox: the column by its header text and the order.
    /// The column index is looked up in the grid that is sorted, by SetupColumnIndex.
    /// </summary>
    public class SortRequest
    {
        /// <summary>
        /// Header text of the column to sort by.
        /// </summary>
        public string ColumnName;

        /// <summary>
        /// Ascending or descending.
        /// </summary>
        public SortOrder Order;

        /// <summary>
        /// Index of the column in the grid; -1 until SetupColumnIndex finds it.
        /// </summary>
        public int ColumnIndex = -1;

        public SortRequest(string ColumnName, SortOrder Order)
        {
            this.ColumnName = ColumnName;
            this.Order = Order;
        }

        /// <summary>
        /// Finds the column whose header text equals ColumnName. The first match wins; with no
        /// match the index stays -1 and the comparer skips this key.
        /// </summary>
        public void SetupColumnIndex(DataGridView grid)
        {
            ColumnIndex = -1;
            foreach (DataGridViewColumn col in grid.Columns)
            {
                if (col.HeaderText == ColumnName)
                {
                    ColumnIndex = col.Index;
                    break;
                }
            }
        }
    }
}

/*
 * Holds 100 quick-key status items under "QuickKeys". Each item is created once and placed at the
 * same index in both FileItems and QKeysList, so changes through either list reach the same
 * object.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// QuickKeys Settingのデータ
    /// </summary>
    public class pf_QuickKeysStatusOpton : SntlDB_Node
    {
        /// <summary>
        /// QuickKeys List
        /// </summary>
        public List<QuickKeyStatusItem> QKeysList;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public pf_QuickKeysStatusOpton()
            : this(null)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent"></param>
        public pf_QuickKeysStatusOpton(SntlDB_Node parent)
            : base(parent)
        {
            this.CommandTag = "QuickKeys";
            this.QKeysList = new List<QuickKeyStatusItem>();
            // The array size and the loop count must both be 100; a larger loop count would
            // overrun the array.
            this.FileItems = new ItemClass[100];
            for (int index = 0; index < 100; index++)
            {
                QuickKeyStatusItem item = new QuickKeyStatusItem(this);
                this.FileItems[index] = item;
                this.QKeysList.Add(item);
            }
        }
    }
}

/*
 * Keeps 100 quick key status items under the DQKs_Status tag; the file columns are the parent's id
 * and then the items in list order, and AppendFavorite copies the statuses into a favorite system.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class hpdbDeptQuickKeysStatusOpton : SntlDB_Node
    {
        public List<QuickKeyStatusItem> QKeysList;

        public hpdbDeptQuickKeysStatusOpton()
          : this(null)
        {
        }

        public hpdbDeptQuickKeysStatusOpton(SntlDB_Node parent)
          : base(parent)
        {
            CommandTag = "DQKs_Status";
            QKeysList = new List<QuickKeyStatusItem>();
            FileItems = new ItemClass[101];

            // Column 0 is the parent's id item, so a parent is needed here.
            FileItems[0] = parent.MyId;
            for (int val = 0; val < 100; val++)
            {
                QuickKeyStatusItem store = new QuickKeyStatusItem(this);
                FileItems[val + 1] = store;
                QKeysList.Add(store);
            }
        }

        public void AppendFavorite(hpdbSystem FaveSystem)
        {
            // The target gets its own status object if it has none, then each status is copied by
            // its file text, index by index.
            if (FaveSystem.DqksStatus == null)
            {
                FaveSystem.DqksStatus = new hpdbDeptQuickKeysStatusOpton(FaveSystem);
            }
            for (int val = 0; val < QKeysList.Count; val++)
            {
                FaveSystem.DqksStatus.QKeysList[val].FromHpdb(QKeysList[val].ToHpdbString());
            }
        }
    }
}

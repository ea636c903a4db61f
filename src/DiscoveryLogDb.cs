/*
 * Builds an in-memory list of discovery-log collections from a folder, one collection per
 * subfolder. It takes part in the database interface only as a read-only source: loading, saving
 * and HomePatrol transfers do nothing, and it never reports changes.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace HomePatrol_Sentinel
{
    public class DiscoveryLogDb : Sntl_Database
    {
        public List<dclv_Collection> CollectionList;

        //==========================================================
        // Constructor
        //==========================================================
        public DiscoveryLogDb()
        {
            CollectionList = new List<dclv_Collection>();
        }

        public void Setup(string szPathName)
        {
            // Setup may be called again, because earlier collections are dropped first.
            CollectionList.Clear();

            // A missing folder leaves the list empty instead of throwing.
            if( System.IO.Directory.Exists(szPathName) )
            {
                string[] folders = System.IO.Directory.GetDirectories(szPathName);
                foreach (var folder in folders)
                {
                    // Each collection is created without a parent and is added to the list before
                    // its own Setup scans the subfolder, so it stays listed even if that scan
                    // throws.
                    var node = new dclv_Collection(null);
                    CollectionList.Add(node);
                    node.Setup(folder);
                }
            }
        }

        #region Implements Sntl_Database
        //==========================================================
        // Sntl_Database
        //==========================================================
        public override void Clear()
        {
            CollectionList.Clear();
        }

        public override void Load()
        {

        }

        public override void Save()
        {

        }

        //=========================
        // From/To HomePatrol
        //=========================
        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
        }

        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {
        }

        public override bool IsModified()
        {
            return false;       // Always read only.
        }
        #endregion
    }
}

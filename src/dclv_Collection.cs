/*
 * One discovery-log collection folder, named after that folder. Setup always creates a
 * Conventional and a Trunk category, in that order, and hands each one the matching subfolder when
 * it exists. The collection's path sits under SntlFile's discovery-log folder, and Rename and
 * Remove act on that folder on disk.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class dclv_Collection : HpDB_Node
    {
        public List<dclv_Category> CategoryList;
        protected bool bLoaded;

        //==========================================================
        // Constructor
        //==========================================================
        public dclv_Collection(HpDB_Node parent)
        {
            CategoryList = new List<dclv_Category>();
            this.Title = "Collection";
        }

        public void Setup(string szPathName)
        {
            NameTag.FromHpdb(dclv.GetLastPart(szPathName));
            dclv_Category ConvCategory, TrunkCategory;
            ConvCategory = new dclv_Category(this);
            // Both categories exist even when their folders are missing; such a category simply
            // has no sessions.
            TrunkCategory = new dclv_Category(this);
            ConvCategory.NameTag.FromHpdb("Conventional");
            TrunkCategory.NameTag.FromHpdb("Trunk");
            CategoryList.Add(ConvCategory);
            CategoryList.Add(TrunkCategory);

            string[] folders = System.IO.Directory.GetDirectories(szPathName);

            foreach (var folder in folders)
            {
                // Subfolders with any other name are ignored.
                string szPart = dclv.GetLastPart(folder);
                if (szPart == "Conventional")
                {
                    ConvCategory.Setup(folder);
                }
                else if (szPart == "Trunk")
                {
                    TrunkCategory.Setup(folder);
                }
            }
        }

        public string GetPathName()
        {
            string szPath = SntlFile.GetDiscoveryLogFolder() + "\\" + NameTag.ToString();
            return szPath;
        }

        //=========================
        // Remove, Rename
        //=========================
        public void Rename(string NewName)
        {
            // The old path must be taken before the name changes, because GetPathName builds it
            // from NameTag; the folder is moved only when the path really differs.
            string OrgPath = GetPathName();
            NameTag.FromHpdb(NewName);
            string NewPath = GetPathName();
            if (OrgPath != NewPath)
            {
                System.IO.Directory.Move(OrgPath, NewPath);
            }
        }

        public void Remove()
        {
            string szRemovePath = GetPathName();
            // Deletes the folder on disk, but the in-memory categories are left as they are.
            FileLib.ForceDeleteDirectory(szRemovePath);
        }
    }
}

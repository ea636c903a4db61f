/*
 * Keeps the PC-side favorites lists and moves them between the PC favorites folder and the target
 * device's favorites folder. FaveDbConfig is the index of list entries (user name, file name,
 * flags), and List caches FavoriteRoot objects that are loaded from it on first lookup. Both
 * transfer directions send each entry through CopyFavoritesList. That method matches entries by
 * user name and treats a write-time gap over 2 seconds or differing fields as a conflict, which
 * the user resolves by skipping, overwriting or renaming. CopyFile then places the file,
 * allocating a fresh name when needed. The conflict choice carries across entries in
 * m_bAllConflicts and m_LastDecision, and each transfer resets both before its loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class FavoriteDb : Sntl_Database
    {
        /// <summary>
        /// Index of favorites entries; its user names and file names are what every lookup, copy,
        /// rename and remove works from.
        /// </summary>
        public FaveConfig FaveDbConfig;
        /// <summary>
        /// Cache of loaded lists keyed by DispName, filled on demand by GetFavoriteLits and emptied
        /// by Load and Clear.
        /// </summary>
        public List<FavoriteRoot> List;
        /// <summary>
        /// When true, later conflicts in the same transfer reuse m_LastDecision instead of
        /// reopening the conflict dialog.
        /// </summary>
        private bool m_bAllConflicts = false;
        /// <summary>
        /// Last conflict choice: No skips, Yes overwrites, Retry renames; the starting value OK
        /// matches none of the switch cases.
        /// </summary>
        private DialogResult m_LastDecision = DialogResult.OK;

        public FavoriteDb() : base()
        {
            FaveDbConfig = new FaveConfig();
            List = new List<FavoriteRoot>();
        }

        /// <summary>
        /// Only the cache is emptied; FaveDbConfig keeps its entries.
        /// </summary>
        public override void Clear()
        {
            List.Clear();
        }

        /// <summary>
        /// Lists that were never loaded into the cache cannot report changes here.
        /// </summary>
        public override bool IsModified()
        {
            if (FaveDbConfig.bModified)
            {
                return true;
            }
            foreach (FavoriteRoot root in List)
            {
                if (root.Modified)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Dropping the cache after reloading the index makes later lookups rebuild each
        /// FavoriteRoot from the fresh file names.
        /// </summary>
        public override void Load()
        {
            FaveDbConfig.Clear();
            FaveDbConfig.Load();
            List.Clear();
        }

        /// <summary>
        /// Only cached lists are saved, and each one's flag is cleared after its save so a second
        /// Save skips it.
        /// </summary>
        public override void Save()
        {
            FaveDbConfig.Save();
            foreach (FavoriteRoot root in List)
            {
                if (root.bModified)
                {
                    root.Save();
                    root.bModified = false;
                }
            }
        }

        /// <summary>
        /// Checks for cancellation before the erase, after it, and before each entry.
        /// EraseFavorites runs even when WriteFavorites is false, and in that case the method
        /// returns right after the erase. Only entries whose DL_FList flag is set are copied.
        /// </summary>
        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
            string DestinationFolder = SntlFile.GetTargetFavoriteDirName();		// Favorite file folder name
            string SourceFolder = SntlFile.GetFavoriteDirName();		// Favorite file folder name
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            if (option.EraseFavorites)
            {
                FileLib.ForceDeleteDirectory(DestinationFolder);
                Directory.CreateDirectory(DestinationFolder);
            }

            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            if (!option.WriteFavorites)
            {
                return;
            }

            FaveConfig DestinationList = new FaveConfig();
            // The target's own index is loaded first so lists already on the target take part in
            // conflict checks; after an erase the folder is empty.
            DestinationList.Load(SntlFile.GetTargetFavoriteDirName() + @"\f_list.cfg");

            // number of entries
            int count = 0;
            // Counts with the same condition as the copy loop, so the division in the progress
            // call only runs when count is at least 1; for example, 4 flagged entries report 25,
            // 50, 75 and 100.
            foreach (pf_FaveList SourceFavorites in FaveDbConfig.FaveListArrary.List)
            {
                if (SourceFavorites.DL_FList.Value)
                {
                    count++;
                }
            }

            // Copy favorites  files from source to detination
            m_bAllConflicts = false;
            // Reset so an "apply to all" choice from an earlier transfer does not carry into this
            // one.
            m_LastDecision = DialogResult.OK;
            {
                int count2 = 0;
                foreach (pf_FaveList SourceFavorites in FaveDbConfig.FaveListArrary.List)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    if (SourceFavorites.DL_FList.Value)
                    {
                        CopyFavoritesList(DestinationList, SourceFavorites, DestinationFolder, SourceFolder, true);
                        count2++;
                        worker.ReportProgress(count2 * 100 / count);
                    }
                }
                // Reached only when the loop finishes; a cancel returns before the target index is
                // saved.
                DestinationList.Save(SntlFile.GetTargetFavoriteDirName() + @"\f_list.cfg");
                worker.ReportProgress(100);
            }
        }

        /// <summary>
        /// Copy from HPE-90 to PC
        /// </summary>
        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {
            // Reverses the roles: the target folder is the source of files and the PC favorites
            // folder receives them, while the target index is read into DestinationList and its
            // entries are merged into this.FaveDbConfig.
            string DestinationFolder = SntlFile.GetFavoriteDirName();		// Favorite file folder name
            string SourceFolder = SntlFile.GetTargetFavoriteDirName();		// Favorite file folder name

            FaveConfig DestinationList = new FaveConfig();
            DestinationList.Load(SourceFolder + @"\f_list.cfg");

            FaveConfig sourceFaveList = this.FaveDbConfig;
            List<pf_FaveList> destinationFaveEntry = sourceFaveList.FaveListArrary.List;
            List<pf_FaveList> sourceFaveEntry = DestinationList.FaveListArrary.List;

            // Copy favorites  files from Destination to Source
            m_bAllConflicts = false;
            m_LastDecision = DialogResult.OK;

            // Clear All Download lists
            sourceFaveList.FaveListArrary.ClearDownload();

            // Every target entry is copied, with no flag filter; a count of zero skips the loop,
            // so the progress division never sees 0.
            int count = sourceFaveEntry.Count;
            int count2 = 0;

            foreach (pf_FaveList SourceFavorites in sourceFaveEntry)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                SourceFavorites.Download = true;   // Must set true 
                CopyFavoritesList(sourceFaveList, SourceFavorites, DestinationFolder, SourceFolder, false);
                count2++;
                worker.ReportProgress(count2 * 100 / count);
            }
            // The PC index is saved once, after all entries; a cancel returns before this.
            sourceFaveList.Save();
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Looks for the first destination entry with the same user name. On a match it marks that
        /// entry Download and compares the two files' write times, each file in its own folder, as
        /// well as the entry fields; when both agree nothing is copied. Otherwise it gets a
        /// decision, either reused or from a dialog, and acts on it. When no entry matches, the
        /// source is cloned into the destination list and its file is copied.
        /// </summary>
        private void CopyFavoritesList(FaveConfig DestinationList, pf_FaveList SourceFavorites, string DestinationFolder, string SourceFolder, bool bWriteToScanner)
        {
            bool bFound = false;

            // Users favorite name is uniqe ?
            foreach (pf_FaveList DestinationFavorites in DestinationList.FaveListArrary.List)
            {
                if (SourceFavorites.UserName.ToString() == DestinationFavorites.UserName.ToString()) // Same Name
                {
                    DestinationFavorites.Download = true;

                    DateTime sourceTimestamp = File.GetLastWriteTime(SourceFolder + @"\" + SourceFavorites.FileName.ToString());
                    DateTime destinationTimestamp = File.GetLastWriteTime(DestinationFolder + @"\" + DestinationFavorites.FileName.ToString());

                    if (!IsSameTimestamp(sourceTimestamp, destinationTimestamp) || !SourceFavorites.Compare(DestinationFavorites))
                    {	// Conflicted
                        string NewName = "";
                        // With "apply to all" on and the remembered choice being rename, each
                        // conflict still needs its own name, so only the rename form opens;
                        // cancelling that form turns "apply to all" off so the full dialog opens
                        // next.
                        if (m_bAllConflicts && m_LastDecision == DialogResult.Retry)
                        {
                            // Open rename form
                            string label = "Enter new name for " + SourceFavorites.UserName.ToString() + ".";
                            using NewFaveFileForm Form = new NewFaveFileForm(label);
                            DialogResult Answer = Form.ShowDialog();
                            if (Answer == DialogResult.OK)
                            {
                                NewName = Form.NewName;
                            }
                            else
                            {
                                m_bAllConflicts = false;
                            }
                        }
                        // Runs on the first conflict, whenever "apply to all" is off, or after a
                        // cancelled rename form; the dialog's result and checkbox become the
                        // remembered state.
                        if (!m_bAllConflicts)
                        {
                            // Open Conflict Dialog
                            FavoritesListReplaceConfirm Form = new FavoritesListReplaceConfirm(bWriteToScanner, SourceFavorites.UserName.ToString(), DestinationList.FaveListArrary.List);
                            m_LastDecision = Form.ShowDialog();
                            m_bAllConflicts = Form.AllConflictsCheckBox.Checked;
                            NewName = Form.NewName;
                        }

                        // With "apply to all" on and a choice of No or Yes, no dialog opens and
                        // NewName stays empty, which those cases do not use; any other result,
                        // such as Cancel, does nothing.
                        switch (m_LastDecision)
                        {
                            case DialogResult.No:		// Skip the file
                                // do nothing
                                break;

                            case DialogResult.Yes:  // Overwrite the file 
                                {
                                    // GetPathInFolder gives null for a name resolving outside
                                    // DestinationFolder or to the folder itself, and then nothing
                                    // is deleted.
                                    string deleteFile = GetPathInFolder(DestinationFolder, DestinationFavorites.FileName.ToString());
                                    if (deleteFile != null)
                                    {
                                        FileLib.ForceDelete(deleteFile);
                                    }
                                    DestinationFavorites.FileName.FromHpdb("");
                                    // Kept because CopyFile can replace SourceFavorites' file name
                                    // with one allocated in the destination list.
                                    string sourceFileName = SourceFavorites.FileName.ToString();
                                    CopyFile(DestinationList, SourceFavorites, DestinationFolder, SourceFolder);
                                    SourceFavorites.CopyTo(DestinationFavorites);
                                    // The source entry keeps its own file name.
                                    SourceFavorites.FileName.FromHpdb(sourceFileName);
                                }
                                break;

                            case DialogResult.Retry:	// Rename
                                {
                                    // The renamed clone is added beside the existing entry, so
                                    // both lists exist afterwards; CopyFile may still give the
                                    // clone a new file name.
                                    pf_FaveList NewFavorites = SourceFavorites.Clone(DestinationList, NewName);
                                    CopyFile(DestinationList, NewFavorites, DestinationFolder, SourceFolder);
                                    // Add to favorite list
                                    DestinationList.FaveListArrary.List.Add(NewFavorites);
                                }
                                break;
                        }
                    }
                    // Set on any name match, skipped ones included, so the fallback below never
                    // adds a second entry for the same user name.
                    bFound = true;
                    break;
                }
            }

            // Not found
            if (!bFound)
            {
                // No entry has this user name, so a clone is added, with its file copied under the
                // name CopyFile settles on.
                pf_FaveList NewFavorites = SourceFavorites.Clone(DestinationList, null);
                CopyFile(DestinationList, NewFavorites, DestinationFolder, SourceFolder);
                // Add to favorite list
                DestinationList.FaveListArrary.List.Add(NewFavorites);
            }
        }

        //////////////////////////////////////////////////////////////////////
        private void CopyFile(FaveConfig DestinationList, pf_FaveList SourceFavorites, string DestinationFolder, string SourceFolder)
        {
            // Copy favorite file
            string name = SourceFavorites.FileName.ToString();
            // Both paths pass through GetPathInFolder, so a name that leaves its folder yields
            // null.
            string srcFullpath = GetPathInFolder(SourceFolder, name);
            string dstFullpath = GetPathInFolder(DestinationFolder, name);

            // If  file name  already exists or does not name a file in the folder
            if (dstFullpath == null || DestinationList.ExistsFileNameInFavoriteFile(name))
            {	// Create new file name ( fnnn.hpd or fnnn.mir)
                // A new name is allocated when the destination path is unusable or the name is
                // already listed in the destination index, and it is written back into the entry
                // so the index matches the copied file.
                name = DestinationList.AllocateFavoriteFileName();
                SourceFavorites.FileName.FromHpdb(name);
                dstFullpath = DestinationFolder + @"\" + name;
            }
            // Whatever sits at the destination path is removed first; if the source path is null
            // or the file is missing, no file is left under that name.
            FileLib.ForceDelete(dstFullpath);
            if (srcFullpath != null && File.Exists(srcFullpath))
            {
                File.Copy(srcFullpath, dstFullpath, true);
            }
        }

        //////////////////////////////////////////////////////////////////////
        private static string GetPathInFolder(string folder, string name)
        {
            // Both paths are resolved, and root ends in exactly one separator so that a folder
            // such as C:\Fav does not match C:\Favorites\x. With folder C:\Fav, a.hpd returns
            // C:\Fav\a.hpd, while ..\a.hpd resolves to C:\a.hpd and returns null. An empty name
            // resolves to C:\Fav, which is shorter than the root, so it also returns null. A
            // rooted name replaces the folder in Path.Combine and is rejected unless it lies
            // inside. Case is ignored in the comparison.
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(folder, name));
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase) || full.Length == root.Length)
            {
                return null;
            }
            return full;
        }

        //////////////////////////////////////////////////////////////////////
        private bool IsSameTimestamp(DateTime a, DateTime b)
        {
            // ToFileTime counts 100-nanosecond ticks, and the limit is inclusive: times 1.5 s
            // apart give 15,000,000 and match, while 2.1 s apart give 21,000,000 and do not.
            long diff = Math.Abs(a.ToFileTime() - b.ToFileTime());
            if (diff <= 20000000)
            {	// 20,000,000 means 2 seconds. 20090731
                return true;
            }
            return false;
        }

        //////////////////////////////////////////////////////////////////////
        public FavoriteRoot GetFavoriteLits(string UserName)
        {
            // Serves from the cache first. Otherwise it builds the list from the first index entry
            // with that user name, loads it and caches it, so repeat calls return the same
            // instance. It returns null when no entry has that user name.
            foreach (FavoriteRoot album in List)
            {
                if (album.DispName.ToString() == UserName)
                {
                    return album;
                }
            }
            foreach (pf_FaveList fl in FaveDbConfig.FaveListArrary.List)
            {
                string name1 = fl.UserName.ToString();
                string name2 = fl.FileName.ToString();
                if (name1 == UserName)
                {
                    FavoriteRoot album = new FavoriteRoot(name1, name2);
                    album.Load();
                    List.Add(album);
                    return album;
                }
            }
            return null;
        }

        public string GetFle_FileName(string UserName)
        {
            // Reads only the index and returns the first matching entry's file name, or null.
            foreach (pf_FaveList fl in FaveDbConfig.FaveListArrary.List)
            {
                string name1 = fl.UserName.ToString();
                string name2 = fl.FileName.ToString();
                if (name1 == UserName)
                {
                    return fl.FileName.ToString();
                }
            }
            return null;
        }

        ////////////////////////////////////////////////////////////////////////
        public List<string> GetListNames()
        {
            List<string> NameList = new List<string>();

            // One name per index entry, in index order, with duplicates kept.
            foreach (pf_FaveList i in FaveDbConfig.FaveListArrary.List)
            {
                NameList.Add(i.UserName.ToString());
            }
            return NameList;
        }

        //////////////////////////////////////////////////////////////////////
        public FavoriteRoot GetFavoriteRoot(string DispName)
        {
            // Looks only in the cache and never loads, so a list not yet fetched through
            // GetFavoriteLits gives null.
            foreach (FavoriteRoot Root in List)
            {
                if (Root.DispName == DispName)
                {
                    return Root;
                }
            }
            return null;
        }

        //////////////////////////////////////////////////////////////////////
        public pf_FaveList GetFavoriteConfig(string UserName)
        {
            // Returns the first entry whose user name matches, or null.
            foreach (pf_FaveList i in FaveDbConfig.FaveListArrary.List)
            {
                string name = i.UserName.ToString();
                if (name == UserName)
                {
                    return i;
                }
            }
            return null;
        }

        ////////////////////////////////////////////////////////////////////////
        public void Copy(string sourceFaveName, string destinationFaveName)
        {
            // Copy
            string src_fle = FaveDbConfig.GetFileName(sourceFaveName);

            if (src_fle != null)
            {
                // AppendFavoriteList's returned name is used as the copy's file name inside the PC
                // favorites folder; if the source file is missing, only the index entry is added.
                string dst_fle = FaveDbConfig.AppendFavoriteList(destinationFaveName);
                string FavoriteFolder = SntlFile.GetFavoriteDirName();
                if (File.Exists(FavoriteFolder + @"\" + src_fle))
                {
                    File.Copy(FavoriteFolder + @"\" + src_fle, FavoriteFolder + @"\" + dst_fle, true);
                }
            }
            // The new entry takes the source's location control, download and monitor flags.
            pf_FaveList src = FaveDbConfig.GetEntry(sourceFaveName);
            pf_FaveList dst = FaveDbConfig.GetEntry(destinationFaveName);
            dst.LocationControl = src.LocationControl;
            dst.Download = src.Download;
            dst.Monitor = src.Monitor;
        }

        //////////////////////////////////////////////////////////////////////
        public void RenameWithSave(string sourceFname, string destinationFname)
        {
            // Every cached list with the old name is renamed, not just the first.
            foreach (FavoriteRoot root in List)
            {
                if (root.DispName == sourceFname)
                {
                    root.DispName = destinationFname;
                }
            }
            FaveDbConfig.RenameUserName(sourceFname, destinationFname);

            // Rename other profile's database
            List<string> profiles = SntlFile.GetProfileList();
            // Each profile keeps its own f_list.cfg, which is loaded, renamed and written back so
            // its entries keep pointing at the renamed list.
            foreach (string profile in profiles)
            {
                string filename = SntlFile.UserRoot + @"\Profile\" + profile + @"\f_list.cfg";
                FaveConfig ScannerConfig = new FaveConfig();
                ScannerConfig.Load(filename);
                ScannerConfig.RenameUserName(sourceFname, destinationFname);
                ScannerConfig.Save(filename);
            }
            // Reloaded after the profile files are rewritten.
            Database.ProfileDatabase.Load();
        }

        public void RemoveWithSave(string FaveListName)
        {
            // Nothing is removed when the name has no file name in the index.
            string srcname = FaveDbConfig.GetFileName(FaveListName);
            if (srcname != null)
            {
                FileLib.ForceDelete(SntlFile.GetFavoriteDirName() + @"\" + srcname);
                // Stops at the first match; the break is also needed because removing from List
                // inside its foreach would make the next iteration throw.
                foreach (FavoriteRoot root in List)
                {
                    if (root.DispName == FaveListName)
                    {
                        List.Remove(root);
                        break;
                    }
                }
                FaveDbConfig.RemoveUserName(FaveListName);

                // Remove from other profile's database
                List<string> profiles = SntlFile.GetProfileList();
                foreach (string profile in profiles)
                {
                    string filename = SntlFile.UserRoot + @"\Profile\" + profile + @"\f_list.cfg";
                    FaveConfig ScannerConfig = new FaveConfig();
                    ScannerConfig.Load(filename);
                    ScannerConfig.RemoveUserName(FaveListName);
                    ScannerConfig.Save(filename);
                }
            }
        }

        public void RemoveWithSave(List<string> Lists)
        {
            // Each name is removed on its own, file, cache entry, index and profile files alike.
            foreach (string list in Lists)
            {
                RemoveWithSave(list);
            }
        }
    }
}

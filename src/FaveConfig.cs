/*
 * Keeps the collection of favorites-list entries and stores it in two tab-separated ASCII files:
 * the full configuration file named by SntlFile.GetFavoriteConfigName, and f_list.cfg in the
 * profile directory, which holds only entries marked for download. Load reads the full file first.
 * It then reads f_list.cfg into a temporary collection and uses it to set each entry's download
 * and monitor flags, so the profile file decides those two flags. Save writes the two files in the
 * same order. Lookups, renames and removals match entries by display name with exact,
 * case-sensitive string comparison. Any I/O failure is rethrown as ApplicationException carrying
 * only the original message.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Favorites Configuration class. Inherited from SntlDB_Node.
    /// </summary>
    public class FaveConfig : SntlDB_Node
    {

        /// <summary>
        /// Favorites List
        /// </summary>
        public pf_FaveListArrary FaveListArrary;

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public FaveConfig()
            : base()
        {
            NameTag.FromHpdb("Favorites Lists");
            // The collection gets this node as parent, and pf_FaveListArrary.ReadFile passes that
            // parent to every entry it creates.
            FaveListArrary = new pf_FaveListArrary(this);
            Sdbn_Level = SDBN_LEVEL.Root;
            Title = "Favorites List";
        }

        #endregion

        /// <summary>
        /// Clears the current Favorites Config instance.
        /// </summary>
        public void Clear()
        {
            // Replaces the collection instead of emptying it, so a caller still holding the old
            // FaveListArrary reference keeps the old entries.
            FaveListArrary = new pf_FaveListArrary(this);
        }

        /// <summary>
        /// Loads a favorites list configuration file.
        /// </summary>
        public void Load()
        {
            string szPath = SntlFile.GetFavoriteConfigName();
            Load(szPath);

            // An entry becomes marked for download only if an entry with the same name exists in
            // f_list.cfg, and its monitor flag is copied from that entry; with no match, or no
            // profile file, both flags end up false.
            pf_FaveListArrary TmpArrary = LoadProfileFavorite();
            FaveListArrary.SetupDownloadState(TmpArrary);
        }

        /// <summary>
        /// Loads a favorites list configuration file from the profile folder.
        /// </summary>
        public pf_FaveListArrary LoadProfileFavorite()
        {
            // A missing profile file is not an error: the caller gets this empty collection, which
            // turns every download and monitor flag off in SetupDownloadState.
            pf_FaveListArrary TmpArrary = new pf_FaveListArrary(this);

            string szPath = SntlFile.GetProfileDirName() + "\\" + "f_list.cfg";
            if (File.Exists(szPath))
            {
                StreamReader hInputfile = null;
                try
                {
                    hInputfile = new StreamReader(szPath, Encoding.ASCII);
                    string szBuf;
                    while ((szBuf = hInputfile.ReadLine()) != null)
                    {
                        // The first field is the command tag; pf_FaveListArrary.ReadFile keeps
                        // only lines tagged "F-1ist" and ignores all other lines.
                        string[] szItem = szBuf.Split('\t');
                        TmpArrary.ReadFile(szItem[0], szItem);
                    }
                }
                catch (Exception ex)
                {
                    // Only the message survives, so callers see ApplicationException for any
                    // failure here, whatever its original type.
                    throw new ApplicationException(ex.Message);
                }
                finally
                {
                    if (hInputfile != null) hInputfile.Close();
                }
            }

            return TmpArrary;
        }

        /// <summary>
        /// Loads a favorites list configuration file.
        /// </summary>
        /// <param name="szPath"></param>
        public void Load(string szPath)
        {
            StreamReader hInputfile = null;
            try
            {
                // When the file exists, its entries are appended to the current collection, which
                // is not emptied first; only a missing file clears it.
                if (File.Exists(szPath))
                {
                    hInputfile = new StreamReader(szPath, Encoding.ASCII);
                    string szBuf;
                    while ((szBuf = hInputfile.ReadLine()) != null)
                    {
                        string[] szItem = szBuf.Split('\t');
                        FaveListArrary.ReadFile(szItem[0], szItem);
                    }
                    // The finally block closes the reader again; closing an already closed
                    // StreamReader does nothing.
                    hInputfile.Close();
                }
                else
                {
                    Clear();
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (hInputfile != null) hInputfile.Close();
            }
        }

        /// <summary>
        /// Saves a favorites list configuration file.
        /// </summary>
        public void Save()
        {
            string szPath = SntlFile.GetFavoriteConfigName();
            // The full file is written first; if that write throws, f_list.cfg is left as it was.
            Save(szPath);
            SaveProfileFavorite();
        }

        /// <summary>
        /// Saves a favorites list configuration profile file.
        /// </summary>
        public void SaveProfileFavorite()
        {
            // Holds the same entry objects, not copies, filtered to those marked for download; the
            // null parent matters only for this temporary container.
            pf_FaveListArrary TmpArrary = new pf_FaveListArrary(null);
            foreach (pf_FaveList flst in FaveListArrary.List)
            {
                if (flst.DL_FList.Value) TmpArrary.List.Add(flst);
            }

            StreamWriter hFile = null;
            string szPath = SntlFile.GetProfileDirName() + "\\" + "f_list.cfg";
            try
            {
                // The second argument is false, so an existing profile file is overwritten.
                hFile = new StreamWriter(szPath, false, Encoding.ASCII);
                SntlFileHeader.Write(hFile, SntlFileType.Favorites_Config);
                TmpArrary.WriteProfile(hFile);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (hFile != null) hFile.Close();
            }
        }

        /// <summary>
        /// Saves a favorites list configuration file.
        /// </summary>
        /// <param name="szPath"></param>
        public void Save(string szPath)
        {
            StreamWriter hFile = null;
            try
            {
                hFile = new StreamWriter(szPath, false, Encoding.ASCII);
                SntlFileHeader.Write(hFile, SntlFileType.Favorites_Config);
                FaveListArrary.WriteFile(hFile);
                // The modified flag is cleared only after the header and every entry have been
                // written without an exception.
                bModified = false;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (hFile != null) hFile.Close();
            }
        }

        /// <summary>
        /// Gets a file name from the favorite configurations.
        /// </summary>
        /// <param name="DispName"></param>
        /// <returns></returns>
        public string GetFileName(string DispName)
        {
            foreach (pf_FaveList flst in FaveListArrary.List)
            {
                // Returns the file name of the first entry whose display name matches, or null
                // when none does.
                if (flst.UserName.ToString() == DispName) return flst.FileName.ToHpdbString();
            }
            return null;
        }

        /// <summary>
        /// Renames the favorites list.
        /// </summary>
        /// <param name="CurrentName"></param>
        /// <param name="NewName"></param>
        public void RenameUserName(string CurrentName, string NewName)
        {
            foreach (pf_FaveList flst in FaveListArrary.List)
            {
                // Every entry with the matching name is renamed, not just the first.
                if (flst.UserName.ToString() == CurrentName)
                {
                    flst.UserName.FromGui(NewName);
                }
            }
        }

        /// <summary>
        /// Removes the favorites list.
        /// </summary>
        /// <param name="CurrentName"></param>
        public void RemoveUserName(string CurrentName)
        {
            foreach (pf_FaveList flst in FaveListArrary.List)
            {
                if (flst.UserName.ToString() == CurrentName)
                {
                    // Returning right after Remove is required, because continuing a foreach over
                    // a list that has just changed throws InvalidOperationException; only the
                    // first match is removed.
                    FaveListArrary.List.Remove(flst);
                    return;
                }
            }
        }

        /// <summary>
        /// Generates a unique name for the favorites list.
        /// </summary>
        /// <returns></returns>
        public string AllocateFavoriteFileName()
        {
            //Collect used numbers
            List<int> numberList = new List<int>();

            foreach (pf_FaveList ffav in FaveListArrary.List)
            {
                string fileName = ffav.FileName.ToString();
                // For example, "f_000003.hpd" splits into "f", "000003" and "hpd", and parts[1]
                // parses to 3; a name such as "list.hpd" has only two parts and is skipped.
                string[] parts = fileName.Split('_', '.');
                int n;
                if ((parts.Length >= 3) && int.TryParse(parts[1], out n))
                {
                    numberList.Add(n);
                }
            }
            numberList.Sort();

            // Returns the lowest unused number from 1 up to 999998, padded to six digits: with
            // files numbered 1, 2 and 4, it returns "f_000003.hpd".
            int firstmissing = 0;

            //Search missing
            for (firstmissing = 1; firstmissing < 999999; firstmissing++)
            {
                if (!(numberList.IndexOf(firstmissing) >= 0))
                {
                    return "f_" + firstmissing.ToString("D6") + ".hpd";
                }
            }
            // Reached only when every number from 1 to 999998 is taken; AppendFavoriteList allows
            // at most 65534 existing entries, so on that path a free number is always found first.
            return "f_000000.hpd";
        }

        /// <summary>
        /// Checks duplicate file name.
        /// </summary>
        /// <param name="flName"></param>
        /// <returns></returns>
        public bool ExistsFileNameInFavoriteFile(string flName)
        {
            foreach (pf_FaveList fav in FaveListArrary.List)
            {
                if (fav.FileName.ToString() == flName) return true;
            }
            return false;
        }

        /// <summary>
        /// Checks number of favorite list creates.
        /// </summary>
        /// <returns></returns>
        public bool CanCreateLists()
        {
            // Entries loaded from file are not limited by this check; only AppendFavoriteList
            // enforces it.
            return (FaveListArrary.List.Count < 65535);
        }

        /// <summary>
        /// Adds a Favorites List.
        /// </summary>
        /// <param name="UserName"></param>
        public string AppendFavoriteList(string UserName)
        {
            // Passes false, so the new entry starts with download off.
            return AppendFavoriteList(UserName, false);
        }

        /// <summary>
        /// Adds a Favorites List.
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="bMonitor"></param>
        public string AppendFavoriteList(string UserName, bool bMonitor)
        {
            if (!CanCreateLists())
            {
                throw new ApplicationException("Favorites Lists over limit.\n(Max 65535 Lists.)");
            }

            string FileName = AllocateFavoriteFileName();

            // The flag is passed to pf_FaveList's bDownload parameter, where it becomes the
            // initial value of DL_FList, the download flag, not the monitor flag.
            pf_FaveList fList = new pf_FaveList(this, bMonitor);
            fList.UserName.FromGui(UserName);
            fList.FileName.FromGui(FileName);
            FaveListArrary.List.Add(fList);

            FavoriteRoot NewFavorite = new FavoriteRoot(UserName, FileName);
            // Writes the list's data file at once, holding only the header because the new list
            // has no systems; the configuration file itself is not saved here.
            NewFavorite.Save();

            return FileName;
        }

        /// <summary>
        /// Gets a favorites list.
        /// </summary>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public pf_FaveList GetEntry(string UserName)
        {
            foreach (pf_FaveList flst in FaveListArrary.List)
            {
                // FavoriteRoot's LocationControl, Download and Monitor properties use this lookup,
                // so they act on the first entry with this name.
                if (flst.UserName.ToString() == UserName) return flst;
            }
            return null;
        }

        /// <summary>
        /// Gets the count of favorites list checked.
        /// </summary>
        /// <returns></returns>
        public int HowManyIsDL_On()
        {
            return FaveListArrary.HowManyIsDL_On();
        }

        /// <summary>
        /// Gets an active favorites list.
        /// </summary>
        /// <returns></returns>
        public string Get1stActive()
        {
            string strTmp = null;
            foreach (pf_FaveList flst in FaveListArrary.List)
            {
                // Returns the display name of the first entry that has both monitor and download
                // on, or null when there is none.
                if (flst.Monitor && flst.Download)
                {
                    strTmp = flst.ToString();
                    break;
                }
            }
            return strTmp;
        }

        /// <summary>
        /// Sets the selected favorites list Monitor and Download to ON.
        /// </summary>
        /// <param name="UserName"></param>
        public void SetActive(string UserName)
        {
            foreach (pf_FaveList flst in FaveListArrary.List)
            {
                // Turns both flags on for every entry with this name and leaves all other entries
                // unchanged, so several lists can be active at once.
                if (UserName == flst.ToString())
                {
                    flst.Monitor = true;
                    flst.Download = true;
                }
            }
        }
    }
}

/*
 * Builds every path the program uses from two static roots: UserRoot for PC-side data and
 * TargetRoot for the selected device folder, plus the all-users application data folder. Paths are
 * made by appending fixed folder and file names. Initialize must run before any UserRoot-based
 * path is built. The drive search produces display strings whose text before the first ':' is the
 * drive letter, and ChangeTargetRootDirName turns such a string back into TargetRoot. Profile
 * paths follow the LastProfile setting, so ChangeProfile redirects them.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public static class SntlFile
    {
        public static string UserRoot = null;		// User root folder (Model.XX  folder)
        /// <summary>
        /// Until ChangeTargetRootDirName runs, the target getters return paths that start with a
        /// separator.
        /// </summary>
        public static string TargetRoot = "";	    // Target root folder (Model.XX folder)

        /// <summary>
        /// A folder saved in settings takes priority over the default built from the Personal
        /// folder.
        /// </summary>
        public static void Initialize()
        {
            // Set UserRoot path
            UserRoot = Properties.Settings.Default.SentinelFolder;
            if (string.IsNullOrEmpty(UserRoot))
            {
                // Fallback when no folder has been saved in settings: Personal (My Documents)
                // folder, then Calvelin, then Model.pcRoot.
                UserRoot = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                        + Path.DirectorySeparatorChar + "Calvelin" + Path.DirectorySeparatorChar + Model.pcRoot;
            }
        }

        //////////////////////////////////////////////////////////////////////
        public static void ChangeUserRoot(string DirName)
        {
            // Updates both the setting and the live root, so paths built afterwards use the new
            // folder.
            Properties.Settings.Default.SentinelFolder = DirName;
            UserRoot = DirName;
        }

        //////////////////////////////////////////////////////////////////////
        public static void ChangeTargetRootDirName(string drive)
        {
            // Split always returns at least one element, so the text before the first ':' is
            // always taken; "E: ..." becomes "E:\" followed by sdRoot, and a string with no ':' is
            // used whole.
            string[] parts = drive.Split(':');
            if (parts.Length > 0)
            {
                SntlFile.TargetRoot = parts[0] + ":" + Path.DirectorySeparatorChar + Model.sdRoot;
            }
            // The folder named by the CardFolder setting stands for a card and is no drive letter.
            string card = Properties.Settings.Default.CardFolder;
            // Checked after the drive case, so a card folder entry replaces the root set above.
            if (!string.IsNullOrEmpty(card) && drive.StartsWith(card))
            {
                SntlFile.TargetRoot = card + Path.DirectorySeparatorChar + Model.sdRoot;
            }
        }

        //////////////////////////////////////////////////////////////////////
        public static string GetTargetRootDirName() { return TargetRoot; }
        public static string GetTargetHpdbDirName() { return TargetRoot + Path.DirectorySeparatorChar + "HPDB"; }
        /// <summary>
        /// The target getters only append a fixed subfolder to TargetRoot and create nothing.
        /// </summary>
        public static string GetTargetFavoriteDirName() { return TargetRoot + Path.DirectorySeparatorChar + "favorites_lists"; }
        public static string GetTargetFirmDirName() { return TargetRoot + Path.DirectorySeparatorChar + "firmware"; }

        //////////////////////////////////////////////////////////////////////
        public static List<string> SearchHomePatrolDrive(bool bAll)
        {
            // Only ready removable drives are examined. A drive where device info loads is listed
            // with buyer name and ESN; with bAll, other drives are added as label plus "( Unknown
            // )", keeping the trailing separator.
            List<string> radioList = new List<string>();

            DriveInfo[] drives = DriveInfo.GetDrives();
            foreach (DriveInfo d in drives)
            {
                if (d.IsReady && d.DriveType == DriveType.Removable)
                {
                    string name = d.RootDirectory.ToString();
                    FileHpInfo info = new FileHpInfo(null);
                    if (info.LoadFromHomePatrol(name + Path.DirectorySeparatorChar + Model.sdRoot))
                    {
                        // The trailing separator is trimmed, so "E:\" becomes "E: Calvelin ...",
                        // and the text before ':' is still the drive letter.
                        name = name.TrimEnd(Path.DirectorySeparatorChar)
                            + " Calvelin " + info.HpiBuyerName + "  ( ESN:" + info.Esn + " )";
                        radioList.Add(name);
                    }
                    else if (bAll)
                    {
                        try
                        {
                            // Reading VolumeLabel can throw, and then the entry is listed without
                            // a label.
                            name += d.VolumeLabel + "  ( Unknown )";
                        }
                        catch (Exception ex)
                        {
                            name += "  ( Unknown )";
                        }
                        radioList.Add(name);
                    }
                }
            }
            // A folder named by the CardFolder setting is offered like a removable drive.
            string card = Properties.Settings.Default.CardFolder;
            // Listed after the drives, under the same label rules.
            if (!string.IsNullOrEmpty(card) && Directory.Exists(card))
            {
                FileHpInfo info = new FileHpInfo(null);
                if (info.LoadFromHomePatrol(card + Path.DirectorySeparatorChar + Model.sdRoot))
                {
                    radioList.Add(card + " Calvelin " + info.HpiBuyerName + "  ( ESN:" + info.Esn + " )");
                }
                else if (bAll)
                {
                    radioList.Add(card + "  ( Unknown )");
                }
            }
            return radioList;
        }

        ////////////////////////////////////////////////////////////////////////
        public static void RemoveAppDataConfig()
        {
            // Removes app_data.cfg from the target root.
            string name = GetTargetRootDirName() + Path.DirectorySeparatorChar + "app_data.cfg";
            FileLib.ForceDelete(name);
        }

 
        //////////////////////////////////////////////////////////////////////
        public static string GetAppHpdbDirName()
        {
            // The three application folders share this all-users base and differ only in their
            // last folder name.
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                + Path.DirectorySeparatorChar + "Calvelin"
                + Path.DirectorySeparatorChar + Model.pcPreset
                + Path.DirectorySeparatorChar + "Database";
        }
        //////////////////////////////////////////////////////////////////////
        public static string GetAppUpdaterDirName()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                + Path.DirectorySeparatorChar + "Calvelin"
                + Path.DirectorySeparatorChar + Model.pcPreset
                + Path.DirectorySeparatorChar + "Updater";
        }
        //////////////////////////////////////////////////////////////////////
        public static string  GetAppBilutInDirName()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                + Path.DirectorySeparatorChar + "Calvelin"
                + Path.DirectorySeparatorChar + Model.pcPreset
                + Path.DirectorySeparatorChar + "BuiltIn";
        }

        ////////////////////////////////////////////////////////////////////////
        public static string GetUserHpdbDirName()
        {
            // Follows the active profile, so it changes with LastProfile.
            return GetProfileDirName() + Path.DirectorySeparatorChar + "HPDB";
        }

        ////////////////////////////////////////////////////////////////////////
        public static string CurrentProfileName
        {
            // Read from settings on every access, so ChangeProfile takes effect at once.
            get { return Properties.Settings.Default.LastProfile; }
        }

        ////////////////////////////////////////////////////////////////////////
        public static void CreateProfileFolder(string Name)
        {
            // CreateDirectory also creates missing parents and ignores folders that exist, so
            // calling it again is harmless.
            string path = UserRoot + Path.DirectorySeparatorChar + "Profile";
            Directory.CreateDirectory(path + Path.DirectorySeparatorChar + Name);
            Directory.CreateDirectory(path + Path.DirectorySeparatorChar + Name + Path.DirectorySeparatorChar + "HPDB");
        }

        ////////////////////////////////////////////////////////////////////////
        public static void CopyProfileFolder(string sourceName, string destName)
        {
            // The destination is deleted, recreated with its HPDB folder and then filled with the
            // source tree; because Directory.Delete throws DirectoryNotFoundException for a
            // missing folder, destName must already exist.
            string path = UserRoot + Path.DirectorySeparatorChar + "Profile";
            DeleteProfileFolder(destName);
            CreateProfileFolder(destName);
            FileLib.CopyDirectory(path + Path.DirectorySeparatorChar + sourceName, path + Path.DirectorySeparatorChar + destName);
        }

        ////////////////////////////////////////////////////////////////////////
        public static void DeleteProfileFolder(string Name)
        {
            string path = UserRoot + Path.DirectorySeparatorChar + "Profile";
            // The delete is recursive and removes every file in the profile.
            Directory.Delete(path + Path.DirectorySeparatorChar + Name, true);
        }

        public static void ChangeProfile(string ProfileName)
        {
            // Only the setting changes; profile paths built afterwards point to the new folder.
            Properties.Settings.Default.LastProfile = ProfileName;
        }

        ////////////////////////////////////////////////////////////////////////
        public static string GetProfileDirName()
        {
            return UserRoot + Path.DirectorySeparatorChar + "Profile" + Path.DirectorySeparatorChar
                + Properties.Settings.Default.LastProfile;
        }

        ////////////////////////////////////////////////////////////////////////
        public static string GetProfileFileName()
        {
            string name = GetProfileDirName();
            name += Path.DirectorySeparatorChar + "profile.cfg";
            return name;
        }

        ////////////////////////////////////////////////////////////////////////
        public static List<string> GetProfileList()
        {
            // Returns folder names only, in the order the file system lists them;
            // Directory.GetDirectories throws if the Profile folder is missing.
            string[] folders = Directory.GetDirectories(UserRoot + Path.DirectorySeparatorChar + "Profile" + Path.DirectorySeparatorChar);

            List<string> list = new List<string>();
            foreach (string folder in folders)
            {
                string temp = folder.TrimEnd(Path.DirectorySeparatorChar);
                list.Add(Path.GetFileName(temp));
            }
            return list;
        }

        #region Discovery file

        ////////////////////////////////////////////////////////////////////////
        public static string GetDiscoveryLogFolder()
        {
            // Both log folders end in a separator, unlike the other folder getters.
            return UserRoot + Path.DirectorySeparatorChar + "DiscoveryLog" + Path.DirectorySeparatorChar;
        }

        ////////////////////////////////////////////////////////////////////////
        public static string GetDiscoveryFileName()
        {
            string name = GetProfileDirName();
            name += Path.DirectorySeparatorChar + "discvery.cfg";
            return name;
        }
        #endregion Discovery file

        #region Scan activity log file

        ////////////////////////////////////////////////////////////////////////
        public static string GetActivityLogFolder()
        {
            return UserRoot + Path.DirectorySeparatorChar + "ActivityLog" + Path.DirectorySeparatorChar;
        }
        #endregion Scan activity log file

        #region Favorites Folder
        ////////////////////////////////////////////////////////////////////////
        public static string GetFavoriteDirName()
        {
            return UserRoot + Path.DirectorySeparatorChar + "FavoriteLists";
        }

        ////////////////////////////////////////////////////////////////////////
        public static string GetFavoriteConfigName()
        {
            // The PC-side favorites index; the target side uses the same file name in its own
            // favorites folder.
            return GetFavoriteDirName() + Path.DirectorySeparatorChar + "f_list.cfg";
        }

        ////////////////////////////////////////////////////////////////////////
        public static string GetFavoriteName(string szFile)
        {
            string path = GetFavoriteDirName();
            return (path + Path.DirectorySeparatorChar + szFile);
        }
        #endregion

        #region Create User Folder

        ////////////////////////////////////////////////////////////////////////
        public static void CreateAppDataDir()
        {
            // Each application folder is created only when it is missing.
            string path = SntlFile.GetAppUpdaterDirName();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = SntlFile.GetAppHpdbDirName();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = SntlFile.GetAppBilutInDirName();
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        ////////////////////////////////////////////////////////////////////////
        public static void CreateUserDir()
        {
            // Covers the active profile, its HPDB folder, the favorites folder and both log
            // folders.
            List<string> folders = new List<string>();

            string dir = GetProfileDirName();
            folders.Add(dir);
            folders.Add(dir + Path.DirectorySeparatorChar + "HPDB");
            folders.Add(GetFavoriteDirName());
            folders.Add(GetDiscoveryLogFolder());
            folders.Add(GetActivityLogFolder());

            foreach (string folder in folders)
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
            }
        }
        #endregion Create User Folders

        #region SD Card Folder
        ////////////////////////////////////////////////////////////////////////
        public static void CreateHomePatrolDir()
        {
            // Builds the folder tree under TargetRoot; audio is created before its two recording
            // subfolders, though CreateDirectory would make missing parents anyway.
            string path = GetTargetRootDirName();
            string dir = GetTargetRootDirName();

            // /Model.XX/Calvelin
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // /Model.XX/Calvelin/HPDB
            path += Path.DirectorySeparatorChar + "HPDB";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = dir + Path.DirectorySeparatorChar + "alert";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = dir + Path.DirectorySeparatorChar + "audio";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = GetTargetRootDirName();
            path += Path.DirectorySeparatorChar + "favorites_lists";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = dir + Path.DirectorySeparatorChar + "firmware";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = dir + Path.DirectorySeparatorChar + "audio" + Path.DirectorySeparatorChar + "inner_rec";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = dir + Path.DirectorySeparatorChar + "audio" + Path.DirectorySeparatorChar + "user_rec";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            path = dir + Path.DirectorySeparatorChar + "discovery";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = dir + Path.DirectorySeparatorChar + "activity_log";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
        #endregion Sd Card Folder

        #region SD Card Space

        ////////////////////////////////////////////////////////////////////////
        public static void CheckSdFreeSpace()
        {
            // The drive is taken from the text before the first ':' in TargetRoot.
            string path = GetTargetRootDirName();
            string[] parts = path.Split(':');
            if (parts.Length > 0)
            {
                DriveInfo info = new DriveInfo(parts[0] + ":");
                CheckLowFreeSpace(parts[0] + ":");
            }
        }

        ////////////////////////////////////////////////////////////////////////
        public static void CheckLowFreeSpace(string DriveName)
        {
            string[] parts = DriveName.Split(':');
            if (parts.Length > 0)
            {
                DriveInfo info = new DriveInfo(parts[0] + ":");
                // 268,435,456 bytes is 256 MiB; AvailableFreeSpace counts only the space available
                // to the current user.
                if (info.AvailableFreeSpace < 268435456L)
                {	// Low Disk Space Notification 20090424
                    SentinelMessage.Show(SntlMsgId.LowDiskSpace, SntlMsgLevel.Warning);
                }
            }
        }
        #endregion SD Card Space

        #region App Upgrade

        ////////////////////////////////////////////////////////////////////////
        public static List<string> GetSntlUserFiles(string UserRootName)
        {
            // Collects every file, recursively, under the Profile and FavoriteLists folders of the
            // given root, which need not be UserRoot; a missing folder is skipped.
            List<string> fulllist = new List<string>();

            string path = UserRootName + Path.DirectorySeparatorChar + "Profile";
            if (Directory.Exists(path))
            {
                string[] files = Directory.GetFiles(path, "*", SearchOption.AllDirectories);
                if (files != null)
                {
                    fulllist.AddRange(files);
                }
            }
            path = UserRootName + Path.DirectorySeparatorChar + "FavoriteLists";
            if (Directory.Exists(path))
            {
                string[] files = Directory.GetFiles(path, "*", SearchOption.AllDirectories);
                if (files != null)
                {
                    fulllist.AddRange(files);
                }
            }
            return fulllist;
        }
        #endregion App Upgrade

    }
}

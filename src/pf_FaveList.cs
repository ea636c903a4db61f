/*
 * Represents one favorites-list entry in the configuration: display name, data file name, location
 * control, download and monitor flags, quick key, number tag, ten startup configuration keys and
 * one hundred system quick-key states. FileItems fixes the field order used by the file readers
 * and writers and by Clone, CopyTo and Compare, which pair items by position and copy each one
 * through its file-string form. DL_FList is not in FileItems, so Clone copies it separately;
 * FaveConfig.Load sets it from the profile file. The Download, Monitor and LocationControl setters
 * mark the entry modified only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// pf_FaveList class. Inherects SntlDB_Node class.
    /// </summary>
    public class pf_FaveList : SntlDB_Node
    {

        #region Properties

        /// <summary>
        /// Display name, and the key every lookup in FaveConfig matches on.
        /// </summary>
        public TextboxItem UserName;
        
        /// <summary>
        /// Name of the list's data file inside the favorites directory.
        /// </summary>
        public TextboxItem FileName;
        
        public LocCtrlItem LocCtrl;

        /// <summary>
        /// Download flag; shown in the GUI but not among FileItems.
        /// </summary>
        public DL_FListItem DL_FList;
        
        public MonitorFavoritesListItem flMonitor;

        public QuickKeyItem QuickKey;

        public NumberTagItem NumberTag;

        /// <summary>
        /// Gets Startup Configuration items.
        /// </summary>
        public OnOffItem[] StartupConfigurationKey;

        /// <summary>
        /// Holds one hundred quick-key states, all on by default.
        /// </summary>
        public OnOffItem[] SQKeyStatus;
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public pf_FaveList() : this(null)
        {
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public pf_FaveList(SntlDB_Node parent) : base(parent)
        {
            Initialize(parent, false);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bDownload"></param>
        /// <param name="parent"></param>
        public pf_FaveList(SntlDB_Node parent, bool bDownload) : base(parent)
        {
            Initialize(parent, bDownload);
        }

        private void Initialize(SntlDB_Node parent, bool bDownload)
        {
            UserName = new TextboxItem(this, "Favorites List Name");
            FileName = new TextboxItem(this);
            LocCtrl = new LocCtrlItem(this);
            DL_FList = new DL_FListItem(this, bDownload);
            flMonitor = new MonitorFavoritesListItem(this);
            QuickKey = new QuickKeyItem(this);
            NumberTag = new NumberTagItem(this);

            StartupConfigurationKey = new OnOffItem[10];
            for (int i = 0; i < StartupConfigurationKey.Length; i++)
            {
                // Titles run from "Config Key 0" to "Config Key 9", and every key starts off.
                StartupConfigurationKey[i] = new OnOffItem(this, "Config Key " + i, false);
            }

            SQKeyStatus = new OnOffItem[100];
            for (int i = 0; i < SQKeyStatus.Length; i++)
            {
                // Titles run from "System Quick 0" to "System Quick 99", and every status starts
                // on.
                SQKeyStatus[i] = new OnOffItem(this, "System Quick " + i, true);
            }

            Title = "Favorites List";
            // Must equal pf_FaveListArrary's tag, because its ReadFile accepts only lines with
            // this tag.
            CommandTag = "F-1ist";

            List<ItemClass> fileItemList = new List<ItemClass>
            {
                UserName,
                FileName,
                LocCtrl,
                flMonitor,
                QuickKey,
                NumberTag
            };
            // Six named items followed by the 10 config keys and then the 100 quick-key states
            // give 116 file items in a fixed order.
            fileItemList.AddRange(StartupConfigurationKey);
            fileItemList.AddRange(SQKeyStatus);
            FileItems = fileItemList.ToArray();

            // The GUI shows the download flag but not the file name or location control.
            GuiItems = new List<ItemClass>
            {
                UserName,
                flMonitor,
                DL_FList,
                QuickKey,
                NumberTag
            }.ToArray();

            EnableCopy = false;
            EnableRename = false;
            EnableAddFave = false;
            EnableDelFave = true;
            EnableAvoid = false;
            EnableRvAvoid = true;
            EnableDlFave = true;
        }

        #endregion

        #region Method

        /// <summary>
        /// Displays a favorites list name.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return UserName.ToString();
        }

        /// <summary>
        /// Gets a favorite list file size.
        /// </summary>
        /// <returns></returns>
        public long GetFileSize()
        {
            long Size = 0;
            // The concatenation uses FileName's ToString to build the path; a missing file gives a
            // size of 0.
            string szPath = SntlFile.GetFavoriteDirName() + "\\" + FileName;

            if (File.Exists(szPath))
            {
                FileInfo fi = new FileInfo(szPath);
                Size = fi.Length;
            }
            return Size;
        }
        #endregion

        #region Property
        /// <summary>
        /// Gets or sets a value that indicate location control.
        /// </summary>
        public bool LocationControl
        {
            get
            {
                return LocCtrl.Value;
            }
            set
            {
                // The value is compared first so that setting the same value does not mark the
                // entry modified.
                if (LocCtrl.Value != value)
                {
                    LocCtrl.Value = value;
                    Modified = true;
                }

            }
        }

        /// <summary>
        /// Gets or sets a value that indicade whether the favorites list will be downloaded.
        /// </summary>
        public bool Download
        {
            get
            {
                return DL_FList.Value;
            }
            set
            {
                if (DL_FList.Value != value)
                {
                    DL_FList.Value = value;
                    Modified = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that indicate whether the favorites list are monitored.
        /// </summary>
        public bool Monitor
        {
            get
            {
                return flMonitor.Value;
            }
            set
            {
                if (value != flMonitor.Value)
                {
                    flMonitor.Value = value;
                    Modified = true;
                }
            }
        }
        #endregion

        #region Copy / Compare
        /// <summary>
        /// Clone contents of favorited list.
        /// </summary>
        /// <param name="parent">Parent</param>
        /// <param name="NewUserName">User name</param>
        /// <returns></returns>
        public pf_FaveList Clone(SntlDB_Node parent, string NewUserName)
        {
            pf_FaveList Dest = new pf_FaveList(parent);

            ItemClass[] Src = FileItems;
            ItemClass[] Des = Dest.FileItems;

            // Copies all 116 file items by position, including the user name and file name, so a
            // clone without a new name points at the same data file.
            for (int i = 0; i < Math.Min(Src.Length, Des.Length); i++)
            {
                Des[i].FromHpdb(Src[i].ToHpdbString());
            }

            // Copied separately because DL_FList is not in FileItems.
            Dest.DL_FList.FromHpdb(DL_FList.ToHpdbString());

            if (NewUserName != null)
            {
                // The new name is applied in file-string form through FromHpdb.
                Dest.UserName.FromHpdb(NewUserName);
            }

            // After the copy above the value already matches, so this assignment does not mark the
            // clone modified.
            Dest.Download = Download;

            return Dest;
        }

        /// <summary>
        /// Clone contents of favorite list.
        /// </summary>
        /// <param name="des"></param>
        public void CopyTo(pf_FaveList des)
        {
            ItemClass[] Src = FileItems;
            ItemClass[] Des = des.FileItems;
            for (int i = 0; i < Math.Min(Src.Length, Des.Length); i++)
            {
                Des[i].FromHpdb(Src[i].ToHpdbString());
            }

            // The download flag goes through the property, so des is marked modified only if its
            // flag was different.
            des.Download = Download;
        }

        /// <summary>
        /// Compares and contents of two favorite lists.
        /// </summary>
        /// <param name="des"></param>
        /// <returns></returns>
        public bool Compare(pf_FaveList des)
        {
            ItemClass[] Src = FileItems;
            ItemClass[] Des = des.FileItems;
            for (int i = 0; i < Math.Min(Src.Length, Des.Length); i++)
            {
                // Text items (name and file name) are skipped and DL_FList is not among FileItems,
                // so two lists with different names but identical settings compare as equal.
                if (Src[i] is TextboxItem) continue;
                if (Des[i].ToHpdbString() != Src[i].ToHpdbString()) return false;
            }
            return true;
        }
        #endregion
    }
}

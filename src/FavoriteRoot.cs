/*
 * Holds one favorites list's data: the systems read from and written to its tab-separated file in
 * the favorites directory, together with hpdbSystem and its conventional subclass, which carry
 * system settings and child groups. LoadCore keeps only lines whose first field is a tag known to
 * hpdbConventional or hpdbTrunk. A "Conventional" or "Trunk" line starts a new system, and every
 * other recognised line goes to the most recent system, which passes group, frequency and area
 * lines further down. Download, monitor and location-control state is not stored here but looked
 * up by display name in the global favorites configuration. hpdbConventional.AppendFavorite copies
 * a database system with its groups and frequencies into a favorites list, reusing a system that
 * already has the same name and type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// FavoriteRoot class. Inherects HpDB_Node class.
    /// </summary>
    public class FavoriteRoot : HpDB_Node
    {

        #region Properties
        /// <summary>
        /// Gets the list of systems.
        /// </summary>
        public List<hpdbSystem> flSystemList = new List<hpdbSystem>();

        /// <summary>
        /// Gets or sets the favorite list name as seen in the User Interface.
        /// </summary>
        public string DispName;
        /// <summary>
        /// Gets or sets the file name for the favorite list to be saved as.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Set when a Conventional or Trunk line is read; every later recognised line goes to it
        /// until the next system line. Clear does not reset it, so it keeps pointing at the last
        /// system of an earlier load until a new system line arrives.
        /// </summary>
        hpdbSystem LastSystem;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="DispName">Favorite list name.</param>
        /// <param name="FileName">Favorite list file name.</param>
        public FavoriteRoot(string DispName, string FileName)
        {
            this.DispName = DispName;
            this.FileName = FileName;
            // Nothing is read here; call Load to fill flSystemList from FileName.
            Initialize();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public FavoriteRoot()
        {
            DispName = null;
            FileName = null;
            Initialize();
        }

        private void Initialize()
        {
            Sdbn_Level = SDBN_LEVEL.Root;
            Title = "Favorites List";
            EnableCopy = true;
            EnableRename = true;
            EnableAddFave = false;
            EnableDelFave = true;
            EnableAvoid = false;
            EnableRvAvoid = true;
            EnableDlFave = true;
            EnableEditFave = true;
            // Only the name tag is shown for the list node itself.
            GuiItems = new ItemClass[] { NameTag };
        }

        #endregion

        #region File Control
        /// <summary>
        /// Destroys the instance.
        /// </summary>
        public void Clear()
        {
            // Only the systems are removed; DispName and FileName stay as they are.
            flSystemList.Clear();
        }

        /// <summary>
        /// Loads a favorite.
        /// </summary>
        public void Load()
        {
            string FilePath = SntlFile.GetFavoriteDirName() + "\\" + FileName;
            LoadCore(FilePath);
        }

        /// <summary>
        /// Loads a favorite.
        /// </summary>
        public void Load(string szPath)
        {
            LoadCore(szPath);
        }

        /// <summary>
        /// Core Loader
        /// </summary>
        public void LoadCore(string FileName)
        {
            // Tag lists are gathered once per load; lines whose first field is not among them are
            // silently skipped.
            List<String> Tags = hpdbConventional.GetFileItemTags();
            Tags.AddRange(hpdbTrunk.GetFileItemTags());

            StreamReader hInputfile = null;
            try
            {
                // Clearing inside the try means a load always replaces earlier contents, and a
                // missing file leaves the list empty without raising an error.
                Clear();

                if (File.Exists(FileName))
                {
                    // The reader uses StreamReader's default encoding detection, while SaveCore
                    // writes ASCII.
                    hInputfile = new StreamReader(FileName);
                    string szBuf;
                    while ((szBuf = hInputfile.ReadLine()) != null)
                    {
                        String[] szItem = szBuf.Split('\t');

                        // A usable line needs at least the tag, the node's own id and its parent
                        // id; shorter lines are skipped.
                        if (szItem.Length >= 3)
                        {
                            IdItem MyId = new IdItem(null);
                            IdItem ParentId = new IdItem(null);

                            MyId.FromHpdb(szItem[1]);
                            ParentId.FromHpdb(szItem[2]);

                            // The loop only tests whether the tag is known, and the break after
                            // the first match makes each line handled once, even if a tag appears
                            // in the list twice.
                            foreach (String Tag in Tags)
                            {
                                if (Tag == szItem[0])
                                {
                                    switch (szItem[0])
                                    {
                                        case "Conventional":
                                            LastSystem = new flConventional(this);
                                            flSystemList.Add(LastSystem);
                                            break;
                                        case "Trunk":
                                            LastSystem = new flTrunk(this);
                                            flSystemList.Add(LastSystem);
                                            break;
                                    }
                                    // Non-system lines go to the current system; a line seen
                                    // before any system line in the first load is dropped, because
                                    // LastSystem is still null.
                                    if (LastSystem != null) LastSystem.ReadFile(szItem[0], MyId, ParentId, szItem);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the partly built list is discarded before the exception is
                // rethrown, so callers never see half-loaded data.
                Clear();
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (hInputfile != null) hInputfile.Close();
            }
        }

        /// <summary>
        /// Saves a favorite.
        /// </summary>
        public void Save()
        {
            string FileDir = SntlFile.GetFavoriteDirName();
            string FilePath = FileDir + "\\" + FileName;
            SaveCore(FilePath);
        }

        /// <summary>
        /// Saves a favorite.
        /// </summary>
        public void Save(string szPath)
        {
            SaveCore(szPath);
        }

        /// <summary>
        /// Core Saver
        /// </summary>
        private void SaveCore(string szPath)
        {
            StreamWriter hFile = null;
            try
            {
                // Overwrites any existing file; systems are written in list order after the
                // header.
                hFile = new StreamWriter(szPath, false, System.Text.Encoding.ASCII);
                SntlFileHeader.Write(hFile, SntlFileType.Favorites_Data);

                foreach (SntlDB_Node sdbn in flSystemList)
                {
                    sdbn.WriteFile(hFile);
                }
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
        /// Displays a favorite list name.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null for a list made with the parameterless constructor.
            return DispName;
        }
        #endregion

        #region Pf_FList FavoriteControl
        /// <summary>
        /// Gets or sets the location control of the matching favorites list entry.
        /// </summary>
        public bool LocationControl
        {
            get
            {
                bool v = false;
                // When no configuration entry matches DispName, the getter returns false and the
                // setter does nothing, so renaming the entry without updating DispName breaks the
                // link.
                pf_FaveList flst = Database.FavoriteDatabase.FaveDbConfig.GetEntry(DispName);
                if (flst != null)
                {
                    v = flst.LocationControl;
                }

                return v;
            }
            set
            {
                pf_FaveList flst = Database.FavoriteDatabase.FaveDbConfig.GetEntry(DispName);
                if (flst != null)
                {
                    flst.LocationControl = value;
                }

            }
        }

        /// <summary>
        /// Gets or sets the download state of the matching favorites list entry.
        /// </summary>
        public bool Download
        {
            get
            {
                bool v = false;
                pf_FaveList flst = Database.FavoriteDatabase.FaveDbConfig.GetEntry(DispName);
                if (flst != null)
                {
                    v = flst.Download;
                }

                return v;
            }
            set
            {
                pf_FaveList flst = Database.FavoriteDatabase.FaveDbConfig.GetEntry(DispName);
                if (flst != null)
                {
                    flst.Download = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the monitor state of the matching favorites list entry.
        /// </summary>
        public bool Monitor
        {
            get
            {
                bool v = false;
                pf_FaveList flst = Database.FavoriteDatabase.FaveDbConfig.GetEntry(DispName);
                if (flst != null)
                {
                    v = flst.Monitor;
                }

                return v;
            }
            set
            {
                pf_FaveList flst = Database.FavoriteDatabase.FaveDbConfig.GetEntry(DispName);
                // The value is compared before assignment, and the entry's own Monitor setter
                // compares again, so an unchanged value never marks the entry modified.
                if ((flst != null) && (value != flst.Monitor)) flst.Monitor = value;
            }
        }
        #endregion

        #region Get Favorite File Size

        /// <summary>
        /// Gets file size.
        /// </summary>
        /// <returns></returns>
        public long GetFileSize()
        {
            long Size = 0;
            // Returns 0 when the file does not exist.
            string szPath = SntlFile.GetFavoriteDirName() + "\\" + FileName;

            if (File.Exists(szPath))
            {
                FileInfo fi = new FileInfo(szPath);
                Size = fi.Length;
            }
            return Size;
        }

        /// <summary>
        /// Gets favorites system.
        /// </summary>
        /// <param name="name">System name</param>
        /// <param name="type">System types</param>
        /// <returns>System returned.</returns>
        public hpdbSystem GetFaveSystem(string name, SystemTypes type)
        {
            foreach (hpdbSystem node in this.flSystemList)
            {
                // Both name and system type must match, and the first such system is returned, or
                // null when none matches.
                if (node.NameTag.ToString() == name && node.SystemTypes == type) return node;
            }
            return null;
        }
        #endregion
    }

    /// <summary>
    /// hpdbSystem class
    /// </summary>
    public class hpdbSystem : HpDB_Node
    {
        #region Properties
        /// <summary>
        /// Gets or sets SystemType.
        /// </summary>
        public SystemTypeItem SystemType;
        
        /// <summary>
        /// Gets or sets TrunkScanMode
        /// </summary>
        public TrunkScanModeItem TrunkScanMode;

        /// <summary>
        /// Gets or sets EmergencyAlertToneOption
        /// </summary>
        public EmergencyAlertToneOptionItem AlertToneOption;

        /// <summary>
        /// Gets or sets EmergencyAlertLightOption
        /// </summary>
        public EmergencyAlertLightOptionItem AlertLightOption;

        /// <summary>
        /// Gets or sets StatusBit
        /// </summary>
        public TrunkStatusBitItem StatusBit;

        /// <summary>
        /// Gets or sets TrunkP25NacItem
        /// </summary>
        public TrunkP25NacItem TrunkP25Nac;

        /// <summary>
        /// Gets or sets QuickKeyItem
        /// </summary>
        public QuickKeyItem QuickKey;

        /// <summary>
        /// Gets or sets NumberTagItem
        /// </summary>
        public NumberTagItem NumberTag;

        /// <summary>
        /// Gets or sets HoldTimeItem
        /// </summary>
        public HoldTimeItem HoldTime;

        /// <summary>
        /// Gets or sets SystemAnalogAgcItem
        /// </summary>
        public SystemAnalogAgcItem AnalogAgc;

        /// <summary>
        /// SystemDigitalAgcItem
        /// </summary>
        public SystemDigitalAgcItem DigitalAgc;

        /// <summary>
        /// Gets or sets SystemP25WaitingTimeItem
        /// </summary>
        public SystemP25WaitingTimeItem P25WaitingTime;

        /// <summary>
        /// Gets or sets SystemP25ThresholdModeItem
        /// </summary>
        public SystemP25ThresholdModeItem P25ThresholdMode;

        /// <summary>
        /// Like the items above, it is created in Initialize and listed in GuiItems.
        /// </summary>
        public SystemP25ThresholdLevelItem P25ThresholdLevel;
        
        public NxdnTgidTypeItem NxdnTgidType;

        public PriorityIdScanItem PriorityIdScan;

        public EndCodeItem EndCode;

        /// <summary>
        /// Initialize sets this to null, so DQKs_Status lines are ignored on read and nothing is
        /// written for it unless other code assigns an instance.
        /// </summary>
        public hpdbDeptQuickKeysStatusOpton DqksStatus = null;

        /// <summary>
        /// Filled by hpdbConventional.ReadFile from AreaState lines and written right after the
        /// system's own line.
        /// </summary>
        internal List<hpdbAreaState> AreaStateList = new List<hpdbAreaState>();

        /// <summary>
        /// Filled from AreaCounty lines and written after all area-state lines.
        /// </summary>
        internal List<hpdbAreaCounty> AreaCountyList = new List<hpdbAreaCounty>();
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public hpdbSystem()
            : base(null)
        {
            Initialize();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public hpdbSystem(HpDB_Node parent)
            : base(parent)
        {
            // The parent goes to the base constructor before any items are created, so each item
            // is built with this node already in place.
            Initialize();
        }

        private void Initialize()
        {
            SystemType = new SystemTypeItem(this);
            TrunkScanMode = new TrunkScanModeItem(this);
            AlertToneOption = new EmergencyAlertToneOptionItem(this);
            AlertLightOption = new EmergencyAlertLightOptionItem(this);
            StatusBit = new TrunkStatusBitItem(this);
            TrunkP25Nac = new TrunkP25NacItem(this);
            QuickKey = new QuickKeyItem(this);
            NumberTag = new NumberTagItem(this);
            HoldTime = new HoldTimeItem(this);
            AnalogAgc = new SystemAnalogAgcItem(this);
            DigitalAgc = new SystemDigitalAgcItem(this);
            P25WaitingTime = new SystemP25WaitingTimeItem(this);
            P25ThresholdMode = new SystemP25ThresholdModeItem(this);
            P25ThresholdLevel = new SystemP25ThresholdLevelItem(this);
            NxdnTgidType = new NxdnTgidTypeItem(this);
            PriorityIdScan = new PriorityIdScanItem(this);
            EndCode = new EndCodeItem(this);
            DqksStatus = null;

            Title = "System";
            Sdbn_Level = SDBN_LEVEL.System;
            NameTag.Title = "System Name";
            // A NoProblem level makes CheckDuplicationNameTag return false at once, so system
            // names are not checked for duplicates unless this level is changed later.
            NameTag.DuplicationLevel = DuplicateAlert.NoProblem;
            AlertToneOption.Title = "Emergency Alert";
        }
        #endregion

        /// <summary>
        /// Builds a new array on each read; the element order is the order in which the GUI
        /// receives the items.
        /// </summary>
        override internal ItemClass[] GuiItems
        {
            get
            {
                return new ItemClass[]
                {
                    NameTag,
                    Avoid,
                    SystemType,
                    TrunkScanMode,
                    AlertToneOption,
                    AlertLightOption,
                    StatusBit,
                    TrunkP25Nac,
                    QuickKey,
                    NumberTag,
                    HoldTime,
                    PriorityIdScan,
                    EndCode,
                    NxdnTgidType,
                    AnalogAgc,
                    DigitalAgc,
                    P25WaitingTime,
                    P25ThresholdMode,
                    P25ThresholdLevel,
                };
            }
        }

        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            // The new system gets the parent only if Parent is an HpDB_Node; any other parent type
            // becomes null through the as cast.
            SntlDB_Node Node = new hpdbSystem(Parent as HpDB_Node);
            return Node;
        }

        /// <summary>
        /// Subclasses override this; hpdbConventional copies its groups and frequencies as well.
        /// </summary>
        public virtual void ImportTo(FavoriteRoot FavoriteList)
        {
            this.AppendFavorite(FavoriteList);
        }
    }

    /// <summary>
    /// hpdbConventional class
    /// </summary>
    public class hpdbConventional : hpdbSystem
    {
        /// <summary>
        /// The group that receives the Rectangle and C-Freq lines read after it; replaced by each
        /// C-Group line.
        /// </summary>
        protected hpdbCGroup LastCGroup;

        /// <summary>
        /// Constructor.
        /// </summary>
        public hpdbConventional()
            : this(null)
        {
        }

        public List<hpdbCGroup> CGroupList = new System.Collections.Generic.List<hpdbCGroup>();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public hpdbConventional(HpDB_Node parent)
            : base(parent)
        {
            // This tag is what LoadCore matches to start a conventional system.
            CommandTag = "Conventional";
            NameTag.Title = "System Name";
            MyId.IdType = ID_TYPE.AgencyId;
        }

        /// <summary>
        /// AppendFavorite copies items by position into flConventional's FileItems, so the order
        /// and the number of Reserve slots must line up with that class.
        /// </summary>
        internal override ItemClass[] FileItems
        {
            get
            {
                return new ItemClass[]
                {
                    MyId,
                    ParentId,
					NameTag,
					DummyAvoid,
					Reserve,
					SystemType,
                    Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
					Reserve,
				};
            }
        }

        public override void ReadFile(String CmdTag, IdItem MyId, IdItem ParentId, String[] Parameter)
        {
            base.ReadFile(CmdTag, MyId, ParentId, Parameter);

            // The base reader runs first for every line; the branches below only pass child lines
            // on.
            if (CmdTag == "C-Group")
            {
                // A C-Group line creates a fresh group before that group reads its own fields.
                AppendChildren();
                if (LastCGroup != null) LastCGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
            else if (CmdTag == "Rectangle")
            {
                // Rectangle and C-Freq lines belong to the most recent group and are dropped if no
                // group has been read yet.
                if (LastCGroup != null) LastCGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
            else if (CmdTag == "C-Freq")
            {
                if (LastCGroup != null) LastCGroup.ReadFile(CmdTag, MyId, ParentId, Parameter);
            }
            else if (CmdTag == "AreaState")
            {
                hpdbAreaState node = new hpdbAreaState(this);
                node.ReadFile(CmdTag, MyId, ParentId, Parameter);
                AreaStateList.Add(node);
            }
            else if (CmdTag == "AreaCounty")
            {
                hpdbAreaCounty node = new hpdbAreaCounty(this);
                node.ReadFile(CmdTag, MyId, ParentId, Parameter);
                AreaCountyList.Add(node);
            }
            else if (CmdTag == "DQKs_Status")
            {
                if (DqksStatus != null) DqksStatus.ReadFile(CmdTag, Parameter);
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            // Write order is the system line, area states, area counties, quick-key status, then
            // each group with its children, which lets a reader attach children to the preceding
            // group.
            base.WriteFile(hFile);

            foreach (hpdbAreaState node in AreaStateList)
            {
                node.WriteFile(hFile);
            }

            foreach (hpdbAreaCounty node in AreaCountyList)
            {
                node.WriteFile(hFile);
            }

            if (DqksStatus != null) DqksStatus.WriteFile(hFile);

            foreach (hpdbCGroup sdbn in CGroupList)
            {
                sdbn.WriteFile(hFile);
            }
        }

        public override void LoadAvoidFile(String CmdTag, List<String> Parameter)
        {
            // A single parameter means the whole system is avoided.
            if (Parameter.Count == 1)
            {
                Avoid.Value = true;
                return;
            }
            // The first parameter is removed so the next one names the group; an unknown group
            // name is ignored.
            Parameter.RemoveAt(0);

            hpdbCGroup cgrp = hpdblib.Search<hpdbCGroup>(Parameter[0], CGroupList);
            if (cgrp != null)
            {
                cgrp.LoadAvoidFile(CmdTag, Parameter);
            }
        }

        public override void WriteAvoidFile(StreamWriter hFile)
        {
            base.WriteAvoidFile(hFile);
            foreach (hpdbCGroup cg in CGroupList)
            {
                cg.WriteAvoidFile(hFile);
            }
        }

        public static List<String> GetFileItemTags()
        {
            List<String> Tags = hpdbCGroup.GetFileItemTags();
            Tags.Add("Conventional");
            Tags.Add("AreaState");
            Tags.Add("AreaCounty");
            Tags.Add("DQKs_Status");
            return Tags;
        }

        /// <summary>
        /// Virtual so that subclasses can create their own group type while reading still sets
        /// LastCGroup.
        /// </summary>
        protected virtual void AppendChildren()
        {
            this.LastCGroup = new hpdbCGroup(this);
            this.CGroupList.Add(this.LastCGroup);
        }

        public flConventional AppendFavorite(FavoriteRoot FavoriteList, hpdbConventional hpdbSystem)
        {
            SntlDB_Node Node = FavoriteList.GetFaveSystem(hpdbSystem.NameTag.ToString(), hpdbSystem.SystemTypes);
            // A same-named system of the same type that is not conventional stops the copy with a
            // message, and null tells callers to skip the groups.
            if (Node != null && !(Node is flConventional))
            {
                SentinelMessage.Show(SntlMsgId.InvalidFavoriteSystemType, "System Name = " + hpdbSystem.NameTag.ToString());
                return null;
            }
            flConventional flSystem = Node as flConventional;

            // An existing conventional system is reused as is, without copying the database
            // system's settings over it.
            if (flSystem == null)
            {
                flSystem = new flConventional(FavoriteList);
                ItemClass[] Src = this.FileItems;
                ItemClass[] Des = flSystem.FileItems;

                // Items are paired by position up to the shorter array and copied through their
                // file-string form.
                for (int i = 0; i < Math.Min(Src.Length, Des.Length); i++)
                {
                    Des[i].FromHpdb(Src[i].ToHpdbString());
                }
                flSystem.Avoid.FromHpdb(this.Avoid.ToHpdbString());

                // Marked modified so that the new system counts as changed.
                flSystem.Modified = true;
                FavoriteList.flSystemList.Add(flSystem);

                if (DqksStatus != null) DqksStatus.AppendFavorite(flSystem);
            }
            return flSystem;
        }

        public override void AppendFavorite(FavoriteRoot FavoriteList)
        {
            flConventional flSystem = this.AppendFavorite(FavoriteList, this);
            if (flSystem == null) return;

            flCGroup flCGrp;

            foreach (hpdbCGroup hpdbCGrp in this.CGroupList)
            {
                flCGrp = hpdbCGrp.AppendFavorite(flSystem, hpdbCGrp);
                // A null group stops the copy, so the remaining groups are skipped and only the
                // groups before it are kept.
                if (flCGrp == null) return;

                foreach (hpdbCFrequency hpdbCF in hpdbCGrp.CFrequencyList)
                {
                    hpdbCF.AppendFavorite(flCGrp, hpdbCF);
                }
            }
        }

        public override void ImportTo(FavoriteRoot FavoriteList)
        {
            // Does the same as AppendFavorite: the system, then each group, then that group's
            // frequencies.
            flConventional flSystem = this.AppendFavorite(FavoriteList, this);
            if (flSystem == null) return;

            flCGroup flCGrp;

            foreach (hpdbCGroup hpdbCGrp in this.CGroupList)
            {
                flCGrp = hpdbCGrp.AppendFavorite(flSystem, hpdbCGrp);
                if (flCGrp == null) return;

                foreach (hpdbCFrequency hpdbCF in hpdbCGrp.CFrequencyList)
                {
                    hpdbCF.AppendFavorite(flCGrp, hpdbCF);
                }
            }
        }

        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            SntlDB_Node Node = new hpdbConventional();
            // Unlike hpdbSystem.CreateFavorites, the parent is set after construction, so it is
            // kept even when it is not an HpDB_Node.
            Node.Parent = Parent;
            return Node;
        }

        public override bool CheckDuplicationNameTag(String name, bool bExceptMe)
        {
            if (NameTag.DuplicationLevel == DuplicateAlert.NoProblem) return false;

            List<hpdbSystem> DuplicateArray = null;
            // Sibling systems come from a StateDb or FavoriteRoot parent; with any other parent no
            // duplicate is reported.
            if (Parent is StateDb)
            {
                StateDb sdb = Parent as StateDb;
                DuplicateArray = sdb.hpdbSystemList;
            }
            if (Parent is FavoriteRoot)
            {
                FavoriteRoot fdb = Parent as FavoriteRoot;
                DuplicateArray = fdb.flSystemList;
            }

            if (DuplicateArray != null)
            {
                foreach (hpdbSystem node in DuplicateArray)
                {
                    // bExceptMe skips this node itself, so a rename that keeps the same name is
                    // not reported as a duplicate.
                    if (node == this && bExceptMe) continue;
                    if (node.NameTag.ToString() == name) return true;
                }
            }
            return false;
        }
    }
}

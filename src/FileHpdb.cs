/*
 * Keeps the HPDB as StateDb objects plus file-level info and LocateMe entries, and moves it
 * between tab-separated files: per-state .hpd files and hpdb.cfg in the application folder, .avd
 * avoid files in the user folder, and copies on the device. Reconstruct parses the master file and
 * splits it into those files. Load rebuilds the state list from hpdb.cfg and reads only the first
 * state's .hpd and .avd, leaving Load(StateDb) to fill the others on demand. Save rewrites the
 * avoid files of modified states, and the device writers copy files across. LastState carries the
 * current state between lines of every parse.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace HomePatrol_Sentinel
{
    public class FileHpdb : Sntl_Database
    {
        /// <summary>
        /// Holds the file-level records. Its time stamp is copied into every state built by
        /// LoadMasterHpdb and is compared with the device copy in IsOldHpdb.
        /// </summary>
        public hpdbFileInfo hpdbFileInfo = new hpdbFileInfo();
        /// <summary>
        /// Filled in file order, with one StateDb per StateInfo line. Every .hpd and .avd file name
        /// and every per-state progress count is derived from this list.
        /// </summary>
        public List<StateDb> StateList = new List<StateDb>();
        /// <summary>
        /// Filled only from LM and LM_Frequency lines of the master file, and written back after
        /// the counties in hpdb.cfg.
        /// </summary>
        public List<LocateMeDb> LocateMeList = new List<LocateMeDb>();

        /// <summary>
        /// The state that the latest state, county or system record was attached to. The parse
        /// loops reuse it for the records that follow, and Clear does not reset it.
        /// </summary>
        StateDb LastState;

        #region Common
        /// <summary>
        /// LocateMeList is emptied here as well, so a repeated Reconstruct starts from no
        /// entries.
        /// </summary>
        public override void Clear()
        {
            //--- Clear all the data ---
            this.hpdbFileInfo = new hpdbFileInfo();
            StateList.Clear();
            LocateMeList.Clear();
        }

        /// <summary>
        /// Returns true as soon as any one state reports Modified. An empty StateList gives false.
        /// </summary>
        public override bool IsModified()
        {
            //--- Check the modified flag for all states ---
            bool Modified = false;
            foreach (var State in StateList)
                if (State.Modified)
                {
                    Modified = true;
                    break;
                }

            return Modified;
        }
        #endregion

        #region Read
        /// <summary>
        /// Read the HPDB data from the HPDB file.
        /// </summary>
        public override void Load()
        {
            // Load needs LoadConfigFile to have created at least one state. With an empty
            // StateList, StateList[0] throws and lands in the catch below like any read error.
            try
            {
                //--- Clear all the data ---
                Clear();

                //--- Read the hpdb file in HPDB format ---
                LoadConfigFile();

                //--- Load the element for the first State now ---
                LoadHpdbFile(StateList[0]);
                LoadAvoidFile(StateList[0]);
            }
            catch (Exception exp)
            {
                // Clearing here leaves no half-read states behind. The rethrow keeps only the
                // message, so callers see an ApplicationException whatever failed.
                Clear();
                throw new ApplicationException(exp.Message);
            }
        }

        /// <summary>
        /// Read the HPDB data from the HPDB configuration file.
        /// </summary>
        private void LoadConfigFile()
        {
            // The tag lists decide which record type a line may be. A line whose first field
            // matches no tag is skipped without error.
            List<string> FileItemTags = hpdbFileInfo.GetFileItemTags();
            List<string> StateItemTags = StateDb.GetFileItemTags();

            StreamReader fp = null;

            try
            {
                //--- Get the configuration file name ---
                string FileName = SntlFile.GetAppHpdbDirName() + "\\" + "hpdb.cfg";

                //--- Check if the file exists ---
                if (File.Exists(FileName))
                {
                    /*--- Validate the file header ---*/
                    SntlFileHeader FileHeader = new SntlFileHeader(SntlFileType.Hpdb_Config);
                    // The header is read and checked through SntlFileHeader first. The
                    // StreamReader below then reads the file again from its first line, and every
                    // line goes through the same tag match.
                    FileHeader.ReadFile(FileName);

                    FileHeader.IsValid();

                    fp = null;
                    fp = new StreamReader(FileName);

                    string Line;
                    while ((Line = fp.ReadLine()) != null)
                    {
                        // Fields are tab separated, and a line needs at least a tag and an Id.
                        // ParentId is parsed only when a third field exists; otherwise it keeps
                        // its freshly constructed value.
                        string[] ItemList = Line.Split('\t');
                        if (ItemList.Length >= 2)
                        {
                            IdItem Id = new IdItem();
                            IdItem ParentId = new IdItem();

                            Id.FromHpdb(ItemList[1]);
                            if (ItemList.Length >= 3)
                                ParentId.FromHpdb(ItemList[2]);

                            foreach (string Item in FileItemTags)
                            {
                                if (Item == ItemList[0])
                                {
                                    hpdbFileInfo.ReadConfigFile(ItemList[0], Id, ParentId, ItemList);
                                    break;
                                }
                            }

                            foreach (string Item in StateItemTags)
                            {
                                if (Item == ItemList[0])
                                {
                                    // A StateInfo line opens a new state, so the state records
                                    // that follow attach to it until the next StateInfo.
                                    if (Item == "StateInfo")
                                    {
                                        LastState = new StateDb();
                                        StateList.Add(LastState);
                                    }

                                    // A CountyInfo line is matched to its state by ParentId, so it
                                    // may come after later states. If no state has that Id,
                                    // LastState becomes null, and this line and the following
                                    // non-county state records are dropped until the next
                                    // StateInfo.
                                    if (Item == "CountyInfo")
                                        LastState = hpdblib.Search<StateDb>(ParentId, StateList);

                                    if (LastState == null)
                                        break;

                                    LastState.ReadFile(ItemList[0], Id, ParentId, ItemList);
                                    break;
                                }
                            }
                        }
                    }

                    fp.Close();
                    fp = null;
                }
                else
                    throw new ApplicationException("Not exists \"" + FileName + "\"");
            }
            catch (Exception exp)
            {
                throw new ApplicationException(exp.Message);
            }
            finally
            {
                if (fp != null)
                    fp.Close();
            }
        }

        /// <summary>
        /// Load Hpdb elements
        /// </summary>
        /// <param name="State"></param>
        public void Load(StateDb State)
        {
            // A state counts as unloaded while it has no systems, so a state whose files were
            // already read is not read twice. A state whose .hpd yields no systems is read again
            // on every call.
            if (State.hpdbSystemList.Count == 0)
            {
                LoadHpdbFile(State);
                LoadAvoidFile(State);
            }
        }

        /// <summary>
        /// Each Conventional or Trunk record goes to the state named by its ParentId, not
        /// necessarily to State, which only supplies the file name. A missing file leaves the data
        /// unchanged without error.
        /// </summary>
        private void LoadHpdbFile(StateDb State)
        {
            List<string> FileItemTags = hpdbFileInfo.GetFileItemTags();

            List<string> SystemItemTags = hpdbConventional.GetFileItemTags();
            SystemItemTags.AddRange(hpdbTrunk.GetFileItemTags());

            string FileName = SntlFile.GetAppHpdbDirName() + "\\" + State.FileName + ".hpd";

            StreamReader fp = null;

            try
            {
                if (File.Exists(FileName))
                {
                    fp = new StreamReader(FileName);

                    fp.Close();
                    fp = null;
                    fp = new StreamReader(FileName);

                    string Line;
                    while ((Line = fp.ReadLine()) != null)
                    {
                        string[] ItemList = Line.Split('\t');
                        // Only lines carrying a tag, an Id and a ParentId are parsed; shorter
                        // lines are skipped.
                        if (ItemList.Length >= 3)
                        {
                            IdItem Id = new IdItem();
                            IdItem ParentId = new IdItem();

                            Id.FromHpdb(ItemList[1]);
                            ParentId.FromHpdb(ItemList[2]);

                            foreach (string Item in SystemItemTags)
                            {
                                if (Item == ItemList[0])
                                {
                                    // Conventional and Trunk lines start a system and reselect the
                                    // state. The system's child records that follow reuse the
                                    // LastState set here.
                                    if ((ItemList[0] == "Conventional") || (ItemList[0] == "Trunk"))
                                    {
                                        LastState = hpdblib.Search<StateDb>(ParentId, StateList);
                                    }

                                    LastState.ReadFile(ItemList[0], Id, ParentId, ItemList);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw new ApplicationException(exp.Message);
            }
            finally
            {
                if (fp != null)
                    fp.Close();
            }
        }

        private void LoadAvoidFile(StateDb State)
        {
            // Load the Avoid File to the State object
            string FileName = SntlFile.GetUserHpdbDirName() + "\\" + State.FileName + ".avd";
            StreamReader fp = null;

            try
            {
                if (File.Exists(FileName))
                {
                    fp = new StreamReader(FileName);

                    string Line;
                    while ((Line = fp.ReadLine()) != null)
                    {
                        string[] ItemList = Line.Split('\t');
                        // Only Avoid lines with at least three fields count. For example, Avoid,
                        // A, S1, X leaves the list S1, X after the first two fields are removed,
                        // and S1 is looked up among this state's systems.
                        if ((ItemList.Length >= 3) && (ItemList[0] == "Avoid"))
                        {
                            List<string> SystemIdList = new List<string>();
                            SystemIdList.AddRange(ItemList);
                            SystemIdList.RemoveAt(0);
                            SystemIdList.RemoveAt(0);

                            hpdbSystem System = hpdblib.Search<hpdbSystem>(SystemIdList[0], State.hpdbSystemList);
                            // Lines naming a system absent from this state are ignored.
                            if (System != null)
                                System.LoadAvoidFile(ItemList[0], SystemIdList);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw new ApplicationException(exp.Message);
            }
            finally
            {
                if (fp != null)
                    fp.Close();
            }
        }

        #endregion

        #region Write
        /// <summary>
        /// Flush all changed to the hpdb file.
        /// </summary>
        public override void Save()
        {
            // Only states flagged bModified rewrite their avoid file. The flag is cleared right
            // after a successful write, so a throw leaves it set for the next Save.
            foreach (var State in StateList)
                if (State.bModified)
                {
                    SaveAvoidFile(State);
                    State.bModified = false;
                }
        }

        private void SaveAvoidFile(StateDb State)
        {
            // Avoid files live in the user folder. Reconstruct only deletes .cfg and .hpd files in
            // the application folder, so it keeps them.
            string FileName = SntlFile.GetUserHpdbDirName() + "\\" + State.FileName + ".avd";
            StreamWriter fp = null;

            try
            {
                // The file is recreated in ASCII on each save: the header first, then each
                // system's avoid records.
                fp = new StreamWriter(FileName, false, System.Text.Encoding.ASCII);

                SntlFileHeader.Write(fp, SntlFileType.Hpdb_Avoid);

                /*--- Write all the Group Info and Tgid Info for the system under this state ---*/
                foreach (var System in State.hpdbSystemList)
                    System.WriteAvoidFile(fp);
            }
            catch (Exception exp)
            {
                throw new ApplicationException(exp.Message);
            }
            finally
            {
                if (fp != null)
                    fp.Close();
            }
        }
        #endregion

        #region Reconstruct
        /// <summary>
        /// Remove and reload all the HPDB data from the master HPDB file.
        /// </summary>
        public void Reconstruct(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            // The steps depend on their order. Old .cfg and .hpd files are removed before the
            // master file is read, the state .hpd files and hpdb.cfg are written from the parsed
            // data, and only then are the file permissions opened. Any failure clears the
            // in-memory data.
            try
            {
                //--- Clear all the data ---
                Clear();
                //
                // The master hpdb will not reead form CD, so clean any tha might be there is applicaiton folder but leave the Avoids if any
                RemoveMasterHpdb(worker, Event);
                //
                //--- Read Master hpdb file ---
                LoadMasterHpdb(worker, Event);
                //
                //--- Save all the state Hpdb data to a few separate files ---
                SaveStateHpdb(worker, Event);
                //
                //--- Allow Access after creating the Master hpdb ---
                AllowFullAccess(worker, Event);
            }
            catch (Exception exp)
            {
                Clear();
                throw new ApplicationException(exp.Message);
            }
        }

        /// <summary>
        /// Removes only *.cfg and *.hpd in the app folder; the avoid files in the user folder
        /// stay.
        /// </summary>
        private void RemoveMasterHpdb(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            //--- Delete the config file first ---
            string[] FileList = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.cfg");
            foreach (string FileName in FileList)
                FileLib.ForceDelete(FileName);

            //--- Delete the hpd file ---
            FileList = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.hpd");
            foreach (string FileName in FileList)
                FileLib.ForceDelete(FileName);
        }

        /// <summary>
        /// Covers every .cfg and .hpd in the application folder, including the files SaveStateHpdb
        /// has just written.
        /// </summary>
        private void AllowFullAccess(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            //--- Change the file attribute first ---
            string[] FileList = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.cfg");
            foreach (string FileName in FileList)
                FileLib.AllowFullAccess(FileName);

            FileList = Directory.GetFiles(SntlFile.GetAppHpdbDirName(), "*.hpd");
            foreach (string FileName in FileList)
                FileLib.AllowFullAccess(FileName);
        }

        
        /// <summary>
        /// Expects MasterHpdb.hp1 in the application folder. If the file is missing, nothing is
        /// parsed and Reconstruct continues with an empty StateList.
        /// </summary>
        private void LoadMasterHpdb(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            List<string> FileItemTags = hpdbFileInfo.GetFileItemTags();

            List<string> StateItemTags = StateDb.GetFileItemTags();

            List<string> SystemItemTags = hpdbConventional.GetFileItemTags();
            SystemItemTags.AddRange(hpdbTrunk.GetFileItemTags());

            string FileName = SntlFile.GetAppHpdbDirName() + "\\" + "MasterHpdb.hp1";

            StreamReader fp = null;

            try
            {
                if (File.Exists(FileName))
                {
                    // A first pass counts all lines so that the second pass can report progress as
                    // a share of the file.
                    int LineCount = 0;
                    fp = new StreamReader(FileName);
                    while (fp.ReadLine() != null)
                        LineCount++;

                    fp.Close();
                    fp = null;
                    fp = new StreamReader(FileName);

                    int Count = 0;

                    string LineRaw;
                    while ((LineRaw = fp.ReadLine()) != null)
                    {
                     string Line = LineRaw;

                     string[] ItemList = Line.Split('\t');

                        #region Hpdb file info, this will be written to configuration file
                        // Two-field lines are file-level records and are read without Ids. Every
                        // matching tag is applied, since this loop does not stop at the first
                        // match.
                        if (ItemList.Length == 2)
                        {
                            foreach (string Item in FileItemTags)
                            {
                                if (Item == ItemList[0])
                                    hpdbFileInfo.ReadFile(ItemList[0], null, null, ItemList);
                            }
                        }

                        #endregion

                        #region If this is State, County, SystemInfo, then
                        if (ItemList.Length >= 3)
                        {
                            IdItem Id = new IdItem();
                            IdItem ParentId = new IdItem();

                            Id.FromHpdb(ItemList[1]);
                            ParentId.FromHpdb(ItemList[2]);

                            foreach (string Item in StateItemTags)
                            {
                                if (Item == ItemList[0])
                                {
                                    if (Item == "StateInfo")                      // this will be the new State soon
                                    {
                                        LastState = new StateDb();
                                        // The new state takes its time stamp from file info
                                        // already read. File-level lines therefore have to come
                                        // before the first StateInfo line to reach the states.
                                        LastState.TimeStamp.FromHpdb(hpdbFileInfo.GetTimeStamp());
                                        StateList.Add(LastState);
                                    }

                                    // Counties rejoin their state through ParentId, so a county
                                    // can follow other states in the file.
                                    if (Item == "CountyInfo")
                                        LastState = hpdblib.Search<StateDb>(ParentId, StateList);

                                    LastState.ReadFile(ItemList[0], Id, ParentId, ItemList);
                                    break;
                                }
                            }

                            /*--- Conventional and Trunk are not really belongs to the State
                             *    but they are defined under this State for location information
                             *    ---*/
                            foreach (var Item in SystemItemTags)
                            {
                                if (Item == ItemList[0])
                                {
                                    if ((ItemList[0] == "Conventional") || (ItemList[0] == "Trunk"))
                                    {
                                        LastState = hpdblib.Search<StateDb>(ParentId, StateList);
                                    }

                                    // System records that find no state are dropped instead of
                                    // attached.
                                    if (LastState == null)
                                        break;

                                    LastState.ReadFile(ItemList[0], Id, ParentId, ItemList);
                                    break;
                                }
                            }

                            // LM and LM_Frequency lines each become a separate LocateMeDb, kept in
                            // file order.
                            if (ItemList[0] == "LM")
                            {
                                LocateMeDb lmNew = new LocateMeDb();
                                lmNew.ReadFile(ItemList[0], Id, ParentId, ItemList);
                                LocateMeList.Add(lmNew);
                            }

                            if (ItemList[0] == "LM_Frequency")
                            {
                                LocateMeDb lmNew = new LocateMeDb();
                                lmNew.ReadFile(ItemList[0], Id, ParentId, ItemList);
                                LocateMeList.Add(lmNew);
                            }

                            Count++;
                            // Count grows only on lines with three or more fields, while LineCount
                            // counts every line. With LineCount 200 and Count 50, (50*1000+5)/200
                            // is 250, and dividing by 10 gives 25 percent.
                            worker.ReportProgress((Count * 1000 + 5) / LineCount / 10);
                        }
                        #endregion
                    }
                }
            }
            catch (Exception exp)
            {
                throw new ApplicationException(exp.Message);
            }
            finally
            {
                if (fp != null)
                    fp.Close();
            }
        }

        private void SaveStateHpdb(BackgroundWorker worker, DoWorkEventArgs Event)
        {
            //--- Check if the destination folder exists ---
            string DestinationFolder = SntlFile.GetAppHpdbDirName();
            if (!Directory.Exists(DestinationFolder))
                Directory.CreateDirectory(DestinationFolder);

            // Each state's .hpd is written before hpdb.cfg, which lists the states and counties
            // that Load reads back later.
            foreach (StateDb State in StateList)
                SaveHpdFile(State);

            SaveConfigFile();
        }

        private void SaveConfigFile()
        {
            string FileFolder = SntlFile.GetAppHpdbDirName();
            string FileName = FileFolder + "\\" + "hpdb.cfg";
            StreamWriter fp = null;

            try
            {
                fp = new StreamWriter(FileName, false, System.Text.Encoding.ASCII);

                // The order follows what LoadConfigFile needs. All state records come before any
                // county, because a county finds its state by searching StateList, and the
                // LocateMe records close the file.
                hpdbFileInfo.WriteConfigFile(fp);
                foreach (StateDb State in StateList)
                    State.WriteFile(fp);

                foreach (var State in StateList)
                    foreach (var County in State.CountyList)
                        County.WriteFile(fp);

                foreach (var Location in LocateMeList)
                    Location.WriteFile(fp);
            }
            catch (Exception exp)
            {
                throw new ApplicationException(exp.Message);
            }
            finally
            {
                if (fp != null)
                    fp.Close();
            }
        }

        private void SaveHpdFile(StateDb State)
        {
            //--- Check if the destination folder exists ---
            string DestinationFolder = SntlFile.GetAppHpdbDirName();

            string FileName = DestinationFolder + "\\" + State.FileName + ".hpd";
            StreamWriter fp = null;

            try
            {
                // Each .hpd is overwritten in ASCII with a data header followed by every system of
                // the state. Its name comes from State.FileName, the same name Load uses to find
                // it.
                fp = new StreamWriter(FileName, false, System.Text.Encoding.ASCII);

                SntlFileHeader.Write(fp, SntlFileType.Hpdb_Data);

                foreach (var System in State.hpdbSystemList)
                    System.WriteFile(fp);
            }
            catch (Exception exp)
            {
                throw new ApplicationException(exp.Message);
            }
            finally
            {
                if (fp != null)
                    fp.Close();
            }
        }
        #endregion

        #region Write HomePatrol
        /// <summary>
        /// Write all state hpdb file set to the HomePatrol.
        /// </summary>
        public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
        {
            string SourceFolder = SntlFile.GetAppHpdbDirName();
            string SourceFolder_Avoid = SntlFile.GetUserHpdbDirName();
            string DestinationFolder = SntlFile.GetTargetHpdbDirName();

            string SourceFile = SourceFolder + "\\" + "hpdb.cfg";
            string DestinationFile = DestinationFolder + "\\" + "hpdb.cfg";

            bool FileWrite = false;

            bool AvoidFileRoutine = option.WriteProfile;


            // Writing happens when the option forces it, or otherwise only when the device copy of
            // hpdb.cfg is missing or older than the local one.
            if (option.ForecWriteHpdb)
                FileWrite = true;
            else
                FileWrite = IsOldHpdb(DestinationFile);

            // When the FileWrite is true, we remove the hpdb.cfg file at the destination folder
            // first, so it is written again only after all the .hpd files.
            if (FileWrite && File.Exists(SourceFile))
                FileLib.ForceDelete(DestinationFile);

            // With no states the loop is skipped, so the progress division never sees a zero
            // Count.
            int Count = StateList.Count;
            int TotalCount = 0;

            foreach (var State in StateList)
            {
                // Cancelling returns before hpdb.cfg is copied. If the earlier delete ran, the
                // device is left without hpdb.cfg, and IsOldHpdb treats it as old next time.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                //--- Copy hpdb file ---
                SourceFile = SourceFolder + "\\" + State.FileName + ".hpd";
                DestinationFile = DestinationFolder + "\\" + State.FileName + ".hpd";

                if (FileWrite)
                {
                    // The device file is deleted before the copy, so a state with no local .hpd
                    // ends up with none on the device.
                    FileLib.ForceDelete(DestinationFile);
                    if (File.Exists(SourceFile))
                        File.Copy(SourceFile, DestinationFile, true);
                }

                //--- Copy .avd file ---
                SourceFile = SourceFolder_Avoid + "\\" + State.FileName + ".avd";
                DestinationFile = DestinationFolder + "\\" + State.FileName + ".avd";

                // Avoid files follow WriteProfile alone, independent of the time stamp check. The
                // device copy is removed even when the user folder has no .avd for that state.
                if (AvoidFileRoutine)
                {
                    FileLib.ForceDelete(DestinationFile);
                   if (File.Exists(SourceFile))
                        File.Copy(SourceFile, DestinationFile, true);
                }

                //--- Report the progress ---
                TotalCount++;
                // Progress is the share of states handled. For example, 3 of 12 states gives
                // 300/12 = 25.
                worker.ReportProgress(TotalCount * 100 / Count);
            }  // FOREACH  state

            //--- Copy the .cfg file last ---
            if (FileWrite)
            {
                // hpdb.cfg is copied last, so its presence on the device means every state file
                // was copied before it.
                SourceFile = SourceFolder + "\\" + "hpdb.cfg";
                DestinationFile = DestinationFolder + "\\" + "hpdb.cfg";

                if (File.Exists(SourceFile))
                    File.Copy(SourceFile, DestinationFile, true);
            }
        }



        /// <summary>
        /// This read hpdb.cfg file in the Application folder and compare the timestamp with the hpdb.cfg
        /// of the HomePatrol. The file will not be updated if the timestamp is same or older than the one
        /// in the target folder.
        /// </summary>
        /// <param name="DestinationFile"> hpdb.cfg full path located on the HomePatrol</param>
        /// <returns></returns>
        private bool IsOldHpdb(string DestinationFile)
        {
            // A missing device file counts as old, so the data is written to a fresh device.
            bool Result = false;

            if (!File.Exists(DestinationFile))
                return true;

            SntlFileHeader FileHeader = new SntlFileHeader(SntlFileType.Hpdb_Config);
            FileHeader.ReadFile(DestinationFile);

            DateTime DestTimeStamp = FileHeader.TiemStamp;
            // Result is true only when the local time stamp is strictly later. Equal stamps count
            // as up to date, so an unchanged database is not copied again.
            Result = (hpdbFileInfo.TimeStamp.Get().CompareTo(DestTimeStamp) > 0);

            return Result;
        }
        #endregion

        #region Read HomePatrol
        /// <summary>
        /// Read all state hpdb files from the HomePatrol.
        /// </summary>
        public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
        {

        }
        #endregion

        #region Factory Setting
        /// <summary>
        /// Write Master Hpdb to Homepatrol
        /// </summary>
        /// <param name="worker">BackgroundWorker</param>
        /// <param name="e">DoWorkEventArgs</param>
        public void WriteFactorySettingToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, bool Erase)
        {
            // Copies hpdb.cfg and every existing state .hpd with no time stamp check and no avoid
            // files. hpdb.cfg goes first here, so a cancel leaves it on the device next to a
            // partial set of .hpd files.
            string SourceFolder = SntlFile.GetAppHpdbDirName();
            string SourceFolder_Avoid = SntlFile.GetUserHpdbDirName();
            string DestinationFolder = SntlFile.GetTargetHpdbDirName();

            //--- Copy config file ---
            string SourceFile = SourceFolder + "\\" + "hpdb.cfg";
            string DestinationFile = DestinationFolder + "\\" + "hpdb.cfg";

            if (File.Exists(SourceFile))
                File.Copy(SourceFile, DestinationFile, true);

            //--- Copy hpdb file ---
            int Count = StateList.Count;
            int TotalCount = 0;

            foreach (var State in StateList)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                //--- Copy hpdb file ---
                SourceFile = SourceFolder + "\\" + State.FileName + ".hpd";
                DestinationFile = DestinationFolder + "\\" + State.FileName + ".hpd";

                if (File.Exists(SourceFile))
                    File.Copy(SourceFile, DestinationFile, true);
                //--- Report the progress ---
                TotalCount++;
                // Uses the same progress scale as WriteToHomePatrol. With no states, the loop and
                // its division are skipped.
                worker.ReportProgress(TotalCount * 100 / Count);
            }
        }
        #endregion
    }
}

/*
 * Imports discovery session folders from the source tree into a destination tree inside a two-step
 * progress dialog. The first step collects the session folders (the immediate subdirectories of
 * discovery\Conventional and discovery\Trunk) and recursively records every nested folder in
 * AllFolders, whose count later serves as the denominator for copy progress. The second step
 * copies each session folder to Destination\<type>\<session>, where type is the session's parent
 * folder name. It asks through a confirmation dialog when the target exists and deletes the source
 * folder in move mode once it has been copied. Cancellation is checked between session folders and
 * between files inside a copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class ImportDscvryLogHomePatrolForm : ProgressBox
    {
        protected string szSource;
        protected string szDestination;
        protected bool bMove;
        
        /// <summary>
        /// FolderList holds the session folders only; AllFolders holds them plus every folder below
        /// them at any depth.
        /// </summary>
        protected List<string> FolderList;
        protected List<string> AllFolders;
        /// <summary>
        /// Running folder count and last reported percent for the copy phase, reset by
        /// InitializeProgress.
        /// </summary>
        private int m_Count;
        private int m_Percent;

        public ImportDscvryLogHomePatrolForm(string Source,string Destination,bool bMove)
        {
            this.szSource = Source;
            this.szDestination = Destination;
            this.bMove = bMove;
        }

        //==============================================================================
        // implement virtual function : Setup 
        //==============================================================================
        protected override void Setup()
        {
            this.Text = "UBCD3600XLT Sentinel : " + Database.ProfileDatabase.ProfileName;

            int[] progPercents;
            string[] progMessages;

            string[] tmpMessages = { "Getting information from Scanner", "Reading from Scanner", "Complete" };
            // Collecting folders is weighted 5 and copying 95; the Complete entry is weighted 0.
            int[] tmpPercents = { 05, 95, 0 };
            progMessages = tmpMessages;
            progPercents = tmpPercents;
            this.szId_Complete = SntlMsgId.CompleteReadingFormHp;
            this.szId_Failure = SntlMsgId.FailureReadFromHp;
            this.szId_Cancel = SntlMsgId.FirstStartupMessage;

            ProgressMessages.Clear();
            ProgressMessages.AddRange(progMessages);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(progPercents);
         }


        //==============================================================================
        // implement virtual function : AsynchronizeMain 
        //==============================================================================
        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                Worker.ReportProgress(0,new Report(0));
                SntlFile.CreateUserDir();
                // Must run before ImportFromHomePatrol because it builds both FolderList and
                // AllFolders.
                GetFilestFromHomePatrol(Worker,Event);

                Worker.ReportProgress(0,new Report(1));
                ImportFromHomePatrol(Worker, Event, FolderList);
                this.bInitialRequest =true;
                // Index 2 is the Complete entry.
                Worker.ReportProgress(0,new Report(2));    // must last for displace form
            }
            catch (Exception Ex)
            {
                Event.Result = Ex.Message;
            }
        }

        private void GetFilestFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e)
        {
            FolderList = new List<string>();
            AllFolders = new List<string>();
            // Both discovery types are gathered into one list, Conventional first, each in
            // Directory.GetDirectories order.
            string DiscoverPath = szSource + @"\discovery\Conventional";
            if (System.IO.Directory.Exists(DiscoverPath))
            {
                FolderList.AddRange(System.IO.Directory.GetDirectories(DiscoverPath));
            }
            DiscoverPath = szSource + @"\discovery\Trunk";
            if (System.IO.Directory.Exists(DiscoverPath))
            {
                FolderList.AddRange(System.IO.Directory.GetDirectories(DiscoverPath));
            }
            int Count = 0;
            int Percent = 0;
            int Old_Percent = 0;
            foreach (string Folder in FolderList)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // Adds the session folder itself and all its descendants to AllFolders.
                getSubFolders(Folder);
                Count++;

                // Computes the percent in tenths, then divides by 10 again. Example with 3
                // folders: 1005/3=335→33, 2005/3=668→66, 3005/3=1001→100. Only changed values are
                // reported, without a step change.
                Percent = (Count * 1000 + 5) / FolderList.Count;
                Percent = Percent / 10;
                if (Old_Percent != Percent)
                {
                    Old_Percent = Percent;
                    worker.ReportProgress(Old_Percent);
                }
            }
        }

        /// <summary>
        /// Depth-first recursion; a path that no longer exists is skipped together with its
        /// subtree.
        /// </summary>
        private void getSubFolders(string Folder)
        {
            if (System.IO.Directory.Exists(Folder))
            {
                AllFolders.Add(Folder);
                string[] sFolderList = System.IO.Directory.GetDirectories(Folder);
                foreach (string TmpFolder in sFolderList)
                {
                    getSubFolders(TmpFolder);
                }
            }
        }

        private void ImportFromHomePatrol(BackgroundWorker worker,DoWorkEventArgs e, List<string> FolderList)
        {
            if (FolderList.Count <= 0)
            {
                throw new ApplicationException("Discovery log is nothing.");
            }
            // Resets the counters so copy progress starts again from 0 percent of AllFolders.
            InitializeProgress();

            string src,dst;
            // As in the file import, the answer persists across folders once the all-conflicts
            // option is chosen, while a save-under-new-name answer (Retry) still asks per folder.
            bool DontAskConflcits = false;
            System.Windows.Forms.DialogResult ConflictWay = System.Windows.Forms.DialogResult.OK;
            foreach (string src1 in FolderList)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                src = src1;

                // Splits on both separator styles. Example: "...\discovery\Trunk\S1" gives
                // FolderName "S1" and TypeName "Trunk", so dst becomes Destination\Trunk\S1.
                string[] sLevels = src.Split('\\', '/');
                int sLevel = sLevels.Length;
                string FolderName = sLevels[sLevel - 1];
                string TypeName = sLevels[sLevel - 2];

                dst = szDestination + "\\" + TypeName + "\\" + FolderName;
                // The destination's type folder; used only to list the names already present
                // there.
                string NewName = szDestination + "\\" + TypeName ;
                bool Copied = true;

                if (Directory.Exists(dst))
                {
                    string SessionName = null;

                    if (!DontAskConflcits || ConflictWay==System.Windows.Forms.DialogResult.Retry)
                    {
                        // Reached only when dst exists, so the type folder NewName also exists,
                        // which Directory.GetDirectories inside the helper needs.
                        List<string> ExistNames = GetExistSessionNameList(FolderList, NewName);
                        DiscoveryLogReplaceConfirm Dlg = new DiscoveryLogReplaceConfirm(FolderName, ExistNames);
                        ConflictWay = Dlg.ShowDialog();
                        SessionName = Dlg.NewName;
                        DontAskConflcits = Dlg.AllConflicts;
                    }

                    switch (ConflictWay)
                    {
                        case System.Windows.Forms.DialogResult.Yes:   // override
                            FileLib.ForceDeleteDirectory(dst);
                            CopyDirectory(worker,e,src, dst);
                            break;
                        case System.Windows.Forms.DialogResult.Retry:   // save with new name
                            dst = szDestination + "\\" + TypeName + "\\" + SessionName;
                            FileLib.ForceDeleteDirectory(dst);
                            CopyDirectory(worker,e,src, dst);
                            break;
                        case System.Windows.Forms.DialogResult.No:    // skip
                            // Skipping still advances copy progress, once for the session folder
                            // and once for each immediate subfolder.
                            ReportProgress_SkpiCopy(worker,e,src);
                            Copied = false;
                            break;
                        // Any other result leaves both the destination and the source untouched.
                        default:
                            Copied = false;
                            break;
                    }
                }
                else
                {
                    CopyDirectory(worker,e,src, dst);
                }

                // Copied is false for skip and for any other result, so move mode deletes only
                // sources that were copied and not cancelled.
                if (bMove && Copied && !e.Cancel)
                {
                    FileLib.ForceDeleteDirectory(src);
                }
            }
        }

        /// <summary>
        /// Recursive copy that overwrites existing files; folder attributes are copied only when
        /// the destination folder is newly created.
        /// </summary>
        private void CopyDirectory(BackgroundWorker worker,DoWorkEventArgs e,string sourceDirName, string destDirName)
        {
            if (worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            
            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
                File.SetAttributes(destDirName, File.GetAttributes(sourceDirName));
            }

            // Guarantees a trailing separator so the concatenations below form child paths.
            if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
            {
                destDirName = destDirName + Path.DirectorySeparatorChar;
            }

            string[] files = Directory.GetFiles(sourceDirName);
            foreach (string file in files)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                File.Copy(file, destDirName + Path.GetFileName(file), true);
            }
            string[] dirs = Directory.GetDirectories(sourceDirName);
            foreach (string dir in dirs)
            {
                CopyDirectory(worker,e,dir, destDirName + Path.GetFileName(dir));
            }

            // Called once per directory after its files and subdirectories, so copying a whole
            // session advances m_Count once for each folder it contributed to AllFolders.
            ReportProgress(worker,e);
        }

        private void InitializeProgress()
        {
            m_Count = 0;
            m_Percent = 0;
        }


        private void ReportProgress(BackgroundWorker worker,DoWorkEventArgs e)
        {
            m_Count++;
            // Same tenths-then-percent formula as the collection phase, with AllFolders.Count as
            // the total.
            int Percent = (m_Count * 1000 + 5) / AllFolders.Count;
            Percent = Percent / 10;
            if (m_Percent != Percent)
            {
                m_Percent = Percent;
                worker.ReportProgress(m_Percent);
            }
        }

        /// <summary>
        /// Counts the folder and its immediate subfolders only; deeper levels are not counted.
        /// </summary>
        private void ReportProgress_SkpiCopy(BackgroundWorker worker,DoWorkEventArgs e,string Folder)
        {
            ReportProgress(worker,e);
            string[] dirs = Directory.GetDirectories(Folder);
            foreach (string dir in dirs)
            {
                ReportProgress(worker,e);
            }
        }

        /// <summary>
        /// Takes the second-to-last component of DesFolder and keeps the last component of each
        /// source path whose own second-to-last component equals it. It then appends every
        /// subfolder name of DesFolder; duplicates are kept.
        /// </summary>
        private List<string> GetExistSessionNameList(List<string> SourceNames, string DesFolder)
        {
            List<string> SessionNames = new List<string>();

            string srcTypeName = "";
            string[] sLevels=DesFolder.Split('\\', '/');
            int sLevel = sLevels.Length;
            if (sLevel >= 2)
            {
                srcTypeName = sLevels[sLevel - 2];
            }
            foreach (string srcName in SourceNames)
            {
                sLevels = srcName.Split('\\', '/');
                sLevel = sLevels.Length;
                if (sLevel >= 2 && sLevels[sLevel - 2] == srcTypeName)
                {
                    SessionNames.Add(sLevels[sLevel - 1]);
                }
            }
            string[] desNames = Directory.GetDirectories(DesFolder);
            foreach (string desName in desNames)
            {
                sLevels = desName.Split('\\', '/');
                sLevel = sLevels.Length;
                if (sLevel > 0)
                {
                    SessionNames.Add(sLevels[sLevel - 1]);
                }
            }

            return SessionNames;
        }

    }
}

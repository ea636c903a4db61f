/*
 * Copies the files found directly in the source directory (subdirectories are not walked) into the
 * destination directory inside a progress dialog, optionally deleting each source after copying.
 * Setup lists the files and builds one progress step per file, weighted by its share of the total
 * byte size, so step i+1 belongs to FileList[i]. AsynchronizeMain then runs ImportFromHomePatrol,
 * which resolves name clashes through a confirmation dialog whose answer can be applied to every
 * later clash. Cancellation is checked once per file, before that file is handled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class ImportActivityLogHomePatrolForm : ProgressBox
    {
        /// <summary>
        /// Source and destination are directory paths; bMove makes the import delete each source
        /// file that was copied.
        /// </summary>
        protected string szSource;
        protected string szDestination;
        protected bool bMove;
        
        /// <summary>
        /// Filled by Setup and read by AsynchronizeMain, so Setup must run first; the order is
        /// whatever Directory.GetFiles returns.
        /// </summary>
        protected List<string> FileList;
        
        public ImportActivityLogHomePatrolForm(string Source,string Destination,bool bMove)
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

            this.szId_Complete = SntlMsgId.CompleteReadingFormHp;
            this.szId_Failure = SntlMsgId.FailureReadFromHp;
            this.szId_Cancel = SntlMsgId.FirstStartupMessage;

            FileList = new List<string>();
            // A missing source directory leaves the list empty, which later makes
            // ImportFromHomePatrol throw.
            if (System.IO.Directory.Exists(szSource))
            {
                FileList.AddRange(System.IO.Directory.GetFiles(szSource));
            }
            CalculateProgressState(FileList);
         }

        //==============================================================================
        // Calculate progress messages and percentages
        //==============================================================================
        private void CalculateProgressState(List<string> FileList)
        {
            // TotalSize is a long, so the sum of many large file lengths does not overflow.
            long TotalSize = 0;
            List<long> FileSizes = new List<long>();

            foreach (string FilePath in FileList)
            {
                FileInfo Info=new FileInfo(FilePath);
                TotalSize += Info.Length;
                FileSizes.Add(Info.Length);
            }

            List<int> progPercents = new List<int>();
            List<string> progMessages = new List<string>();

            progPercents.Add(3);
            progMessages.Add("Prepareing");

            int Index = 0;
            foreach (long Size in FileSizes)
            {
                // Each file gets 97% of the bar in proportion to its size, rounded by adding 0.5
                // before truncation. Example: files of 300 and 700 bytes give 29.1+0.5 → 29 and
                // 67.9+0.5 → 68, which with the leading 3 totals 100.
                double Val = (double)Size * 100.0 * 0.97 / TotalSize + 0.5;   // 3% for previous and last process
                progPercents.Add((int)Val);
                // Message i+1 names FileList[i], matching the Index that ImportFromHomePatrol
                // reports.
                progMessages.Add("Reading \"" +Path.GetFileName(FileList[Index]) + "\" from Scanner");
                Index++;
            }
            // The trailing Complete step carries no weight; it only switches the displayed
            // message.
            progPercents.Add(00);
            progMessages.Add("Complete");

            ProgressMessages.Clear();
            ProgressMessages.AddRange(progMessages.ToArray());
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(progPercents.ToArray());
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

                ImportFromHomePatrol(Worker,Event,FileList);
                this.bInitialRequest =true;
                // Count-1 is the Complete entry, one past the last per-file step.
                Worker.ReportProgress(0,new Report(this.ProgressMessages.Count -1));    // must last for displace form
            }
            catch (Exception Ex)
            {
                Event.Result = Ex.Message;
            }
        }


        private void ImportFromHomePatrol(BackgroundWorker worker,DoWorkEventArgs e, List<string> FileList)
        {
            // Starts at 1 because entry 0 is the preparing step shown during setup.
            int Index = 1;  // Step 1 is first import Activity Log
             // An empty list throws here; AsynchronizeMain catches it, and the message becomes
             // Event.Result.
             if (FileList.Count <= 0)
            {
                throw new ApplicationException("Activity Log is nothing.");
            }

            string backup = szDestination;
            if (!Directory.Exists(backup))
            {
                Directory.CreateDirectory(backup);
            }

            // Both values persist across files. Once the all-conflicts box is ticked, the last
            // answer is reused without asking, except that a save-under-new-name answer (Retry)
            // still opens the dialog each time so every file gets its own name.
            bool DontAskConflcits = false;
            System.Windows.Forms.DialogResult ConflictWay = System.Windows.Forms.DialogResult.OK;
            foreach (string src1 in FileList)
            {
                worker.ReportProgress(0,new Report(Index));
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                string FileName = System.IO.Path.GetFileName(src1);
                // The destination is flat, so sources with equal file names map to the same
                // target.
                string dst = backup + "\\" + FileName;
                // Marks a file that was deliberately not copied, so move mode leaves its source in
                // place.
                bool bKeepSource = false;

                if (File.Exists(dst))
                {
                    // an identical timestamp skips this import
                    if (FileLib.ConveyerTimestamp(src1, dst) != 0)
                    {
                        string SessionName = null;

                        if (!DontAskConflcits || ConflictWay == System.Windows.Forms.DialogResult.Retry)
                        {
                            // The dialog receives the clashing name without its extension plus the
                            // extension-less names of all pending sources and of every file
                            // already in the destination.
                            List<string> ExistNames = GetExistSessionNameList(FileList, backup);
                            ActivityLogReplaceConfirm Dlg = new ActivityLogReplaceConfirm(Path.GetFileNameWithoutExtension(FileName), ExistNames);
                            ConflictWay = Dlg.ShowDialog();
                            SessionName = Dlg.NewName;
                            DontAskConflcits = Dlg.AllConflictsCheckBox.Checked;
                        }

                        switch (ConflictWay)
                        {
                            case System.Windows.Forms.DialogResult.No:   // skip
                                bKeepSource = true;
                                break;
                            case System.Windows.Forms.DialogResult.Yes:   // override
                                FileLib.ForceDelete(dst);
                                FileLib.AsyncCopy(src1, dst, false,worker,e);
                                break;
                            case System.Windows.Forms.DialogResult.Retry:   // save with new name
                                // The new name always gets a .log extension, and any file already
                                // at that path is deleted before the copy.
                                dst = backup + "\\" + SessionName + ".log";
                                FileLib.ForceDelete(dst);
                                FileLib.AsyncCopy(src1, dst, false,worker,e);
                                break;
                            // Any other dialog result keeps the source and copies nothing.
                            default:
                                bKeepSource = true;
                                break;
                        }
                    }
                }
                else
                {
                    FileLib.AsyncCopy(src1, dst, false, worker, e);
                }

                // The e.Cancel check keeps the source when the copy itself was cancelled partway.
                if (bMove && !bKeepSource && !e.Cancel)
                {
                    FileLib.ForceDelete(src1);
                }

                Index++;
            }
        }


        /// <summary>
        /// Returns extension-less names from both lists; duplicates are kept and order is sources
        /// first, then destination files.
        /// </summary>
        private List<string> GetExistSessionNameList(List<string> SourceNames, string DesFolder)
        {
            List<string> SessionNames = new List<string>();

            foreach (string srcName in SourceNames)
            {
                string SessionName = Path.GetFileNameWithoutExtension(srcName);
                SessionNames.Add(SessionName);
            }
            string[] desNames = Directory.GetFiles(DesFolder);
            foreach (string desName in desNames)
            {
                string SessionName = Path.GetFileNameWithoutExtension(desName);
                SessionNames.Add(SessionName);
            }

            return SessionNames;
        }
    }
}

/*
 * Resets the scanner's storage to factory state on a BackgroundWorker. Setup gives the progress
 * dialog its stage messages, stage weights and result message ids. AsynchronizeMain first reads
 * the scanner info from the target root. It then deletes every file there, recreates the
 * directory, writes the info back and writes factory data from the master database. Along the way
 * it reports stages 0 to 3 as Report objects in the progress user state. Any exception ends the
 * work, and its message is placed in Event.Result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Holds a stage number and optional text, passed as the user state of ReportProgress. bCancel
    /// is true unless the third constructor sets it.
    /// </summary>
    public class Report
    {
        public int Stage;
        public string Message;
        public bool bCancel;

        public Report(int Stage, string Message)
        {
            this.Stage = Stage;
            this.Message = Message;
            bCancel = true;
        }

        public Report(int Stage)
        {
            this.Stage = Stage;
            this.Message = null;
            this.bCancel = true;
        }

        public Report(int Stage, bool bCancel)
        {
            this.Stage = Stage;
            this.Message = null;
            this.bCancel = bCancel;
        }

    }

    public class RestoreFactorySettingForm : ProgressBox
    {
        public RestoreFactorySettingForm()
        {
        }

        protected override void Setup()
        {
            szId_Complete = SntlMsgId.CompleteRestoreHp;
            szId_Failure = SntlMsgId.FailureRestoreSd;
            szId_Cancel = SntlMsgId.FirstStartupMessage;

            string[] width = { "Erasing scanner",
                           "Writing to scanner", "Writing to scanner", "Complete" };
            // Four weights that add up to 100, listed in parallel with the four stage messages
            // above.
            int[] percentage = { 30, 65, 5, 0 };

            ProgressMessages.Clear();
            ProgressMessages.AddRange(width);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(percentage);
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                string DirName = SntlFile.GetTargetRootDirName();

                FileHpInfo hpinfo = new FileHpInfo();
                // The info is read before the wipe so that it survives and can be written back by
                // SaveToHomePatrol.
                hpinfo.LoadFromHomePatrol(DirName);

                Worker.ReportProgress(0, new Report(0));

                DeletFromPatrolDir(Worker, Event);
                SntlFile.CreateHomePatrolDir();

                Worker.ReportProgress(0, new Report(1));

                hpinfo.SaveToHomePatrol(DirName);

                Database.MasterDatabase.WriteFactorySettingToHomePatrol(Worker, Event, true);

                Worker.ReportProgress(0, new Report(2));

                Worker.ReportProgress(0, new Report(3));
            }
            catch (Exception ex)
            {
                Event.Result = ex.Message;
            }
        }

        private void DeletFromPatrolDir(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            string rootpath = SntlFile.GetTargetRootDirName();
            if (Directory.Exists(rootpath))
            {
                string[] files = Directory.GetFiles(rootpath, "*", SearchOption.AllDirectories);
                int total = files.Length;
                int count = 0;
                foreach (string path in files)
                {
                    // Cancellation is checked before each file. Files already deleted stay gone,
                    // and the rest remain in place.
                    if (Worker.CancellationPending)
                    {
                        Event.Cancel = true;
                        return;
                    }
                    FileLib.ForceDelete(path);
                    count++;
                    // Adding 0.5 before the int cast rounds to the nearest whole number. With 3
                    // files: file 1 gives 33.83, which becomes 33; file 2 gives 67.17, which
                    // becomes 67; file 3 gives 100.5, which becomes 100.
                    double progresspercentage = ((double)count / (double)total) * 100.0 + 0.5;
                    Worker.ReportProgress((int)progresspercentage);
                }

                // Once all files are deleted, the recursive Delete removes the empty
                // subdirectories and the root itself.
                Directory.Delete(rootpath, true);
            }
        }

        private void WriteNewstDataFiles(string ModelName)
        {
        }

    }
}

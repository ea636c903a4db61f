/*
 * Checks for and applies an update of the master scanner database inside a four-step progress
 * dialog. It compares the newest versions listed in the local updater directory against those
 * listed by the FTP server. A newer application version first offers to open a web page and close
 * the program. Otherwise a newer database file is downloaded, decompressed to a temporary file,
 * validated, copied over MasterHpdb.hp1, and the master database is rebuilt and reloaded. The
 * already-up-to-date paths show an information message and end the job as cancelled with a null
 * result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class UpdateHpdbForm:ProgressBox
    {
        public UpdateHpdbForm()
        {
        }

        protected override void Setup()
        {
            this.szId_Complete = SntlMsgId.CompleteUpdateHpdb;
            this.szId_Failure = SntlMsgId.FailureUpdateHpdb;
            this.szId_Cancel = SntlMsgId.FirstStartupMessage;

            string[] progMessages = { "Checking Calvelin Server", "Downloading Update from Calvelin Server", "Reconstructing Full Database", "Complete" };
            int[] progPercents = { 05, 45, 50, 00 };

            ProgressMessages.Clear();
            ProgressMessages.AddRange(progMessages);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(progPercents);
            this.CancelButton = this.CancelButton;
        }


        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                Worker.ReportProgress(0, new Report(0,false));
                List<string> SntlList = SntlLib.GetUpdaterList(SntlFile.GetAppUpdaterDirName());
                UpdateFile Sntl = new UpdateFile("BCDx36HP",SntlList);
                FileVersions SntlFV = Sntl.GetNewestFileList();
                FtpClass Ftp = new FtpClass();
                List<string> HomePatrolList = Ftp.GetFileList();
                UpdateFile HomePatrol = new UpdateFile("BCDx36HP", HomePatrolList);
                FileVersions HomePatrolFV = HomePatrol.GetNewestFileList();

                // The locally listed application version is replaced by the running one, so the
                // comparison below checks the server against what is executing.
                SntlFV.PcAppFile = PcApplicationFile.CurrentVersion;
                if(SntlFV.PcAppFile !=null && HomePatrolFV.PcAppFile!=null)
                {   // has update for this application
                    // CompareTo below zero means the server's application version is newer.
                    if(SntlFV.PcAppFile.Version.CompareTo(HomePatrolFV.PcAppFile.Version) < 0)
                    {   
                        ExecBrowserConfirm Dlg = new ExecBrowserConfirm();
                        DialogResult Result = Dlg.ShowDialog();

                        if (Result == DialogResult.OK)
                        {
                            // Show WEB browser only has new version of UBCD3600XLT_Sentinel
                            Process.Start("http://manuals.example/BCDx36HPSentinel");
                            // Both close fields are set together before the job ends as cancelled.
                            bProcessCloseRequest = true;
                            nProcessClosePassword = 19700914;
                            // Ending as cancelled with a null Result skips the download, the
                            // rebuild and the Complete report.
                            Event.Cancel = true;
                            Event.Result = null;
                            return;
                        }
                    }
                }

                Worker.ReportProgress(0,new Report(0,false));
                if(HomePatrolFV.HpdbFile==null)
                {   // no new version of HP database
                    SentinelMessage.Show(SntlMsgId.CurrentDbNewest,SntlMsgLevel.Information);
                    Event.Cancel = true;
                    Event.Result = null;
                    return;
                }

                // Proceeds only when the server's database version is strictly newer; with no
                // local database entry, any server file is taken.
                if(SntlFV.HpdbFile!= null && HomePatrolFV.HpdbFile.Version.CompareTo(SntlFV.HpdbFile.Version)<= 0)
                {   // current version is newest
                    SentinelMessage.Show(SntlMsgId.CurrentDbNewest,SntlMsgLevel.Information);
                    Event.Cancel = true;
                    Event.Result = null;
                    return;
                }

                Worker.ReportProgress(0,new Report(1));
                // down load HomePatrol file
                if (HomePatrolFV.HpdbTimeStampCompareTo(SntlFV) > 0)
                {
                    string FileName = HomePatrolFV.HpdbFile.FileName;
                    Ftp.Download(FileName, GetUpdaterFilePath(FileName), Worker, Event);
                }

                Worker.ReportProgress(0,new Report(2,false));

                // reconstract new database
                if (HomePatrolFV.HpdbTimeStampCompareTo(SntlFV) > 0)
                {
                    string FileName = HomePatrolFV.HpdbFile.FileName;
                    string SourceFile = GetUpdaterFilePath(FileName);
                    string TmpFile = SntlFile.GetAppHpdbDirName() + "\\MasterHpdb.tmp";
                    string DestFile = SntlFile.GetAppHpdbDirName() + "\\MasterHpdb.hp1";
                    // Decompressing to a temporary file first means MasterHpdb.hp1 is replaced
                    // only after the content passes validation.
                    GzCompression.Extend(SourceFile,TmpFile);

                    // On failure, both the download and the temporary file are deleted and the
                    // throw leaves the existing database file in place.
                    if(!FileLib.IsValid(TmpFile,"File\tHomePatrol Database"))
                    {
                        FileLib.ForceDelete(SourceFile);
                        FileLib.ForceDelete(TmpFile);
                        throw new ApplicationException("Downloaded file is invalid.");
                    }

                    FileLib.ForceDelete(DestFile);
                    File.Copy(TmpFile,DestFile);
                    FileLib.ForceDelete(TmpFile);

                    // The rebuild runs first; then the in-memory master database is cleared and
                    // reloaded from the result.
                    Database.MasterDatabase.Reconstruct(Worker,Event);
                    Database.MasterDatabase.Clear();
                    Database.MasterDatabase.Load();

                    this.bInitialRequest = true;
                }
                // Old updater files are pruned even when no download happened.
                UpdateFile.DeleteOldFiles(SntlFile.GetAppUpdaterDirName(),"BCDx36HP");
                Worker.ReportProgress(0,new Report(3));
            }
            catch (Exception Ex)
            {
                Event.Result = Ex.Message;
                // An exception raised while cancellation is pending marks the job cancelled;
                // Result still holds the message.
                if (Worker.CancellationPending)
                {
                    Event.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The resolved full path must start with the updater directory's full path and be longer
        /// than it. A name containing ..\ that resolves outside the directory, or one resolving to
        /// the directory itself, throws.
        /// </summary>
        private static string GetUpdaterFilePath(string FileName)
        {
            string BaseDir = SntlFile.GetAppUpdaterDirName() + "\\";
            string FilePath = BaseDir + FileName;
            string FullBase = Path.GetFullPath(BaseDir);
            string FullPath = Path.GetFullPath(FilePath);
            if (!FullPath.StartsWith(FullBase, StringComparison.OrdinalIgnoreCase) || FullPath.Length == FullBase.Length)
            {
                throw new ApplicationException("Invalid update file name.");
            }
            return FilePath;
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Update > Update Firmware: checks the update server for scanner and wireless firmware newer
    /// than the card's, downloads it into the updater folder and writes it to the card's firmware
    /// folder.
    /// </summary>
    public class UpdateForm : ProgressBox
    {
        public UpdateForm()
        {
        }

        protected override void Setup()
        {
            this.szId_Complete = SntlMsgId.CompleteUpdateFirm376;
            this.szId_Failure = SntlMsgId.FailureUpdateFirm;
            this.szId_Cancel = SntlMsgId.FirstStartupMessage;

            // One message and share of the bar per FirmUpdateStage, in its order. No update file
            // kind carries help, so the help stages take no share.
            string[] progMessages = { "Checking Calvelin Server",
                                      "Downloading Scanner Firmware from Calvelin Server",
                                      "Downloading Wireless Firmware from Calvelin Server",
                                      "Downloading Help from Calvelin Server",
                                      "Writing Scanner Firmware to scanner",
                                      "Writing Wireless Firmware to scanner",
                                      "Writing Help to scanner",
                                      "Complete" };
            int[] progPercents = { 05, 40, 10, 00, 35, 10, 00, 00 };

            ProgressMessages.Clear();
            ProgressMessages.AddRange(progMessages);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(progPercents);
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                Worker.ReportProgress(0, new Report((int)FirmUpdateStage.CheckingServer, false));
                TargetVersion Target = new TargetVersion();
                Target.GetVersions();

                string UpdaterDir = SntlFile.GetAppUpdaterDirName();
                List<string> SntlList = SntlLib.GetUpdaterList(UpdaterDir);
                UpdateFile Sntl = new UpdateFile("BCDx36HP", SntlList);
                FileVersions SntlFV = Sntl.GetNewestFileList();
                FtpClass Ftp = new FtpClass();
                List<string> HomePatrolList = Ftp.GetFileList();
                UpdateFile HomePatrol = new UpdateFile("BCDx36HP", HomePatrolList);
                FileVersions HomePatrolFV = HomePatrol.GetNewestFileList();
                // the newest of the files already downloaded and the files on the server
                FileVersions NewestFV = new FileVersions(SntlFV, HomePatrolFV);

                bool bScn = NewestFV.ScnFile.Version.CompareTo(Target.ScnVersion) > 0;
                bool bWifi = NewestFV.WifiFile.Version.CompareTo(Target.WifiVersion) > 0;
                if (!bScn && !bWifi)
                {   // current version is newest
                    SentinelMessage.Show(SntlMsgId.CurrentFirmNewest, SntlMsgLevel.Information);
                    Event.Cancel = true;
                    Event.Result = null;
                    return;
                }

                // down load the files the updater folder does not hold yet
                string ScnName = Path.GetFileName(NewestFV.ScnFile.FileName);
                string WifiName = Path.GetFileName(NewestFV.WifiFile.FileName);
                if (bScn)
                {
                    Worker.ReportProgress(0, new Report((int)FirmUpdateStage.DownloadingScn));
                    if (HomePatrolFV.ScnTimeStampCompareTo(SntlFV) > 0)
                    {
                        Ftp.Download(HomePatrolFV.ScnFile.FileName, UpdaterDir + "\\" + ScnName, Worker, Event);
                        if (Event.Cancel) return;
                    }
                }
                if (bWifi)
                {
                    Worker.ReportProgress(0, new Report((int)FirmUpdateStage.DownloadingWifi));
                    if (HomePatrolFV.WifiTableStampCompareTo(SntlFV) > 0)
                    {
                        Ftp.Download(HomePatrolFV.WifiFile.FileName, UpdaterDir + "\\" + WifiName, Worker, Event);
                        if (Event.Cancel) return;
                    }
                }

                // write them to the firmware folder of the scanner
                string FirmDir = SntlFile.GetTargetFirmDirName();
                if (!Directory.Exists(FirmDir))
                {
                    Directory.CreateDirectory(FirmDir);
                }
                if (bScn)
                {
                    Worker.ReportProgress(0, new Report((int)FirmUpdateStage.WritingScn));
                    FileLib.AsyncCopy(UpdaterDir + "\\" + ScnName, FirmDir + "\\" + ScnName, true, Worker, Event);
                    if (Event.Cancel) return;
                }
                if (bWifi)
                {
                    Worker.ReportProgress(0, new Report((int)FirmUpdateStage.WritingWifi));
                    FileLib.AsyncCopy(UpdaterDir + "\\" + WifiName, FirmDir + "\\" + WifiName, true, Worker, Event);
                    if (Event.Cancel) return;
                }
                UpdateFile.DeleteOldFiles(FirmDir, "BCDx36HP");
                UpdateFile.DeleteOldFiles(UpdaterDir, "BCDx36HP");

                // The two complete messages are named for the scanner firmware they fit: up to
                // 3.75 the update starts when the cable is pulled, from 3.76 by the power key.
                FirmVersion Version376;
                FirmVersion.TryParse("3.76.00", out Version376);
                if (Target.ScnVersion.CompareTo(Version376) < 0)
                {
                    this.szId_Complete = SntlMsgId.CompleteUpdateFirm375;
                }
                Worker.ReportProgress(0, new Report((int)FirmUpdateStage.Complete));
            }
            catch (Exception Ex)
            {
                Event.Result = Ex.Message;
                if (Worker.CancellationPending)
                {
                    Event.Cancel = true;
                    return;
                }
            }
        }
    }
}

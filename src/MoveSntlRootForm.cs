/*
 * Copies the application's user files to a new root inside a progress dialog. It first saves the
 * databases so the copied files reflect in-memory changes, then copies every file returned by
 * SntlFile.GetSntlUserFiles to the same relative location under Destination. Sources are only
 * copied, never deleted, and cancellation is not checked during the copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    public class MoveSntlRootForm : ProgressBox
    {
        private string Source;
        private string Destination;
        
        public MoveSntlRootForm(string Source,string Destination)
        {
            this.Source = Source;
            this.Destination = Destination;
        }

        protected override void Setup()
        {
            this.szId_Complete = SntlMsgId.FirstStartupMessage;
            this.szId_Failure = SntlMsgId.FailureMoveUserFolder;
            this.szId_Cancel = SntlMsgId.FirstStartupMessage;

            string[] progMessages = { "Setup", "Copying Sentinel Folder", "Complete" };
            int[] progPercents = { 10, 90 , 0 };

            ProgressMessages.Clear();
            ProgressMessages.AddRange(progMessages);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(progPercents);
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                Worker.ReportProgress(0,new Report(0,false));
                // Saving first ensures pending database changes are on disk before the files are
                // copied.
                Database.Save();

                Worker.ReportProgress(0,new Report(1,false));
                CopyFolders(Source,Destination,Worker,Event);
                Worker.ReportProgress(0,new Report(2,false));
           }
            catch (Exception Ex)
            {
                Event.Result = Ex.Message;
            }
        }

        private void CopyFolders(string Source , string Destination , BackgroundWorker Worker,DoWorkEventArgs Event)
        {
            // A missing source root copies nothing and raises no error.
            if (Directory.Exists(Source))
            {
                List<string> AllUserFiles = SntlFile.GetSntlUserFiles(Source);
                int Total = AllUserFiles.Count;
                int Progress = 0;
                foreach (string SourcePath in AllUserFiles)
                {
                    // String.Replace swaps every occurrence of Source in the path. Example:
                    // C:\A\x.txt with Source C:\A and Destination D:\B becomes D:\B\x.txt.
                    string DestPath = SourcePath.Replace(Source, Destination);
                    string DestDir = Path.GetDirectoryName(DestPath);
                    if (!Directory.Exists(DestDir))
                    {
                        // Missing intermediate directories are created per file, so nested layouts
                        // are reproduced.
                        Directory.CreateDirectory(DestDir);
                    }
                    // Existing files at the destination are overwritten.
                    File.Copy(SourcePath,DestPath,true);

                    Progress++;
                    // Example with 3 files: 33.8→33, 67.2→67, 100.5→100; reported with no step
                    // change.
                    double Percent=(double)Progress*100.0/Total+0.5;
                    Worker.ReportProgress((int)Percent,null);
                }
            }
        }
    }
}

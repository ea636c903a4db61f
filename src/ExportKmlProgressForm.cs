/*
 * Writes a KML file of department placemarks near the profile's current location, running on a
 * background worker inside a progress box. The constructor captures the location and a search
 * range, and AsynchronizeMain opens a KmlFile. ExportKmlFile walks every monitored favorites list,
 * hands each system to KmlFile.Export, and then adds a placemark for the user's own location. The
 * file is closed on every path, and a failed or cancelled export deletes the partial file.
 */
using System;
using System.IO; // Export
using System.ComponentModel;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// KMLファイルをエクスポート
    /// </summary>
    public class ExportKmlProgressForm : ProgressBox
    {
        private Decimal Latitude = 0M;
        private Decimal Longitude = 0M;
        private Double Range;
        private string FileName;
        private KmlFile hFile = null;

        private bool bDisplayCompleteMessage = true;

        int AllState = 0;
        int count = 0;
        int percent = 0;

        public ExportKmlProgressForm(string FileName, Decimal Range, bool bDisplayCompleteMessage)
            : base()
        {
            this.FileName = FileName;
            // When false, success uses the same message id as cancellation instead of the
            // export-complete id.
            this.bDisplayCompleteMessage = bDisplayCompleteMessage; // ファイル単体エクスポートのときはメッセージを表示する
            this.Latitude = ProfileDb.Current.Location.Latitude.Value;
            this.Longitude = ProfileDb.Current.Location.Longitude.Value;
            // A range below 0.01 in absolute value is replaced by 30000; any other value is
            // widened by 1, so 25 becomes 26.
            if (Math.Abs(Range) < 0.01M)
            {
                this.Range = 30000d;
            }
            else
            {
                this.Range = (double)Range;
                this.Range++;  // いろいろな端数のため余裕を持たせる
            }
            
        }

        protected override void Setup()
        {
            this.Text = "UBCD3600XLT Sentinel : " + Database.ProfileDatabase.ProfileName;
            int[] percentages = {
                100,
                0
            };

            string[] messages = {
                "Exporting to KML file",
                "Complete",
            };

            if (bDisplayCompleteMessage)
            {
                szId_Complete = SntlMsgId.CompleteExptortKml;
            }
            else
            {
                szId_Complete = SntlMsgId.FirstStartupMessage;
            }
            szId_Failure = SntlMsgId.FailureExptortKml;
            szId_Cancel = SntlMsgId.FirstStartupMessage;
            ProgressMessages.Clear();
            ProgressMessages.AddRange(messages);

            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(percentages);
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                try
                {
                    hFile = new KmlFile();
                    // Open writes the header and only Close writes the closing tags, so every path
                    // below must close the file for it to be complete.
                    hFile.Open(FileName);
                    Worker.ReportProgress(0, new Report(0));

                    ExportKmlFile(Worker, Event);

                    Worker.ReportProgress(0, new Report(1));
                }
                catch (Exception e)
                {
                    // On error the message goes to Event.Result, the file is closed and the
                    // partial output is deleted; the finally block then finds hFile null and does
                    // not close it again.
                    Event.Result = e.Message;
                    if (hFile != null)
                    {
                        hFile.Close();
                        hFile = null;
                    }
                    FileLib.ForceDelete(FileName);
                }
            }
            finally
            {
                if (hFile != null)
                {
                    hFile.Close();
                    hFile = null;
                }
                // A cancelled run closes the file first and then removes it, so no partial KML is
                // left behind.
                if (Event.Cancel)
                {
                    FileLib.ForceDelete(FileName);
                }
            }
        }

        /// <summary>
        /// KMLファイルをエクスポートする本体
        /// </summary>
        private void ExportKmlFile(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            AllState = 0;
            count = 0;
            percent = 0;

            List<pf_FaveList> ActiveList = new List<pf_FaveList>();
            // Every monitored list is exported, with none excluded; AllState equals the number of
            // lists and is only divided by inside the loop.
            foreach (pf_FaveList fl in Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List)
            {
                if (fl.flMonitor.Value)
                {
                    ActiveList.Add(fl);
                    AllState++;
                }
            }

            ExportKmlFile_FavoritesList(Worker, Event, ActiveList);

            // The user's placemark is written after all departments and before Close adds the
            // closing tags. A cancelled run still writes it, but the file is then deleted.
            hFile.ExportMyLocation(Latitude, Longitude);
        }

        private void ExportKmlFile_Hpdb(BackgroundWorker Worker, DoWorkEventArgs Event)
        {

        }

        private void ExportKmlFile_FavoritesList(BackgroundWorker Worker, DoWorkEventArgs Event, List<pf_FaveList> ActiveList)
        {
            foreach (pf_FaveList fl in ActiveList)
            {
                // Checked once per list; setting Event.Cancel makes the finally block in
                // AsynchronizeMain delete the file.
                if (Worker.CancellationPending)
                {
                    Event.Cancel = true;
                    return;
                }
                FavoriteRoot root = Database.FavoriteDatabase.GetFavoriteLits(fl.UserName.ToString());
                foreach (hpdbSystem system in root.flSystemList)
                {
                    hFile.Export(system, Latitude, Longitude, Range);
                }

                count++;
                // With 4 lists, the first pass gives (1000+5)/4 = 251, then 25 percent; progress
                // is reported only when the whole percent changes.
                int p = (count * 1000 + 5) / AllState;
                p /= 10;
                if (percent != p)
                {
                    percent = p;
                    Worker.ReportProgress(percent);
                }
            }
        }
    }
}

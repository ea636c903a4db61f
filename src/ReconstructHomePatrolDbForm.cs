/*
 * Rebuilds the master database inside a progress dialog with one step weighted 100 and a
 * zero-weight Complete entry. The worker and event are passed to the rebuild so it can report
 * progress and observe cancellation. On success bInitialRequest is set; any exception's message
 * goes to Event.Result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace HomePatrol_Sentinel
{
    public class ReconstructHomePatrolDbForm:ProgressBox
    {
        public ReconstructHomePatrolDbForm()
        {
        }

        protected override void Setup()
        {
            this.szId_Complete = SntlMsgId.FirstStartupMessage;
            this.szId_Failure = SntlMsgId.FailureReconstructHPDB;
            this.szId_Cancel = SntlMsgId.FirstStartupMessage;

            string[] strArray = { "Reconstructing Full Database", "Complete" };
            int[] nArray = { 100, 0 };

            ProgressMessages.Clear();
            ProgressMessages.AddRange(strArray);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(nArray);
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                Worker.ReportProgress(0,new Report(0,false));
                Database.MasterDatabase.Reconstruct(Worker,Event);
                // Set only if the rebuild returns without throwing.
                this.bInitialRequest = true;
                Worker.ReportProgress(0,new Report(1,false));
            }
            catch (Exception Ex)
            {
                Event.Result = Ex.Message;
            }
        }

    }
}

/*
 * Runs a scanner transfer in one of two directions inside a progress dialog. Setup picks the step
 * messages and percentage weights for write or read mode. AsynchronizeMain, run on a
 * BackgroundWorker, then walks the profile, discovery, master and favorite databases in that
 * order, advancing the step index before each group. Any exception's message is stored in
 * Event.Result instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class AccessHomePatrolForm : ProgressBox
    {
        /// <summary>
        /// Fixed at construction and used both for the step table in Setup and for the branch in
        /// AsynchronizeMain, so the two always describe the same direction.
        /// </summary>
        private bool bWriteMode;
        private Option_AccessHp Option;


        public AccessHomePatrolForm(bool bWriteMode,Option_AccessHp Option)
        {
            this.bWriteMode = bWriteMode;
            this.Option = Option;
        }

        protected override void Setup()
        {
            this.Text = "UBCD3600XLT Sentinel : " + Database.ProfileDatabase.ProfileName;

            int[] progPercents;
            string[] progMessages;

            if (bWriteMode)
            {
                string[] tmpMessages = { "Writing to Scanner", "Writing to Scanner", "Writing to Scanner", "Complete" };
                // Weights pair with the messages by index: step 0 covers profile and discovery,
                // step 1 the master database, step 2 the favorites. The weights sum to 100
                // (5+70+25), and the Complete entry is weighted 0.
                int[] tmpPercents = { 05, 70, 25, 0};
                progMessages = tmpMessages;
                progPercents = tmpPercents;
                this.szId_Complete = SntlMsgId.CompleteWritingToHp;
                this.szId_Failure = SntlMsgId.FailureWriteToHp;
                this.szId_Cancel = SntlMsgId.FirstStartupMessage;
            }
            else
            {
                string[] tmpMessages = { "Reading from Scanner", "Reading from Scanner", "Reading from Scanner", "Complete" };
                // The read weights also sum to 100 (20+20+60); the largest share goes to step 2,
                // the favorite databases.
                int[] tmpPercents = { 20, 20, 60, 0};
                progMessages = tmpMessages;
                progPercents = tmpPercents;
                this.szId_Complete = SntlMsgId.CompleteReadingFormHp;
                this.szId_Failure = SntlMsgId.FailureWriteToHp;
                this.szId_Cancel = SntlMsgId.FirstStartupMessage;
            }

            // Both lists are cleared before filling so a repeated Setup replaces the tables
            // instead of appending, which keeps message i paired with percentage i.
            ProgressMessages.Clear();
            ProgressMessages.AddRange(progMessages);
            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(progPercents);
        }


        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                // Step 0 is announced before any directory work, so the first message shows while
                // the directory is being created.
                Worker.ReportProgress(0,new Report(0));

                if (this.bWriteMode)
                {
                    SntlFile.CreateHomePatrolDir();

                    // The as-cast yields null when the caller passed an option object that is not
                    // the write variant; the read branch casts the same way.
                    Option_WriteToHp Option = this.Option as Option_WriteToHp;

                    Worker.ReportProgress(0, new Report(0));
                    // Runs after the target directory exists and before any database is written.
                    SntlFile.RemoveAppDataConfig();
                    Database.ProfileDatabase.WriteToHomePatrol(Worker, Event, Option);
                    Database.DiscoverDatabase.WriteToHomePatrol(Worker, Event, Option);

                    Worker.ReportProgress(0,new Report(1));
                    Database.MasterDatabase.WriteToHomePatrol(Worker, Event, Option);

                    Worker.ReportProgress(0,new Report(2));
                    Database.FavoriteDatabase.WriteToHomePatrol(Worker, Event, Option);
                }
                else
                {
                    SntlFile.CreateUserDir();

                    Option_ReadFromHp Option = this.Option as Option_ReadFromHp;

                    Worker.ReportProgress(0,new Report(0));
                    Database.ProfileDatabase.ReadFromHomePatrol(Worker, Event, Option);
                    Database.DiscoverDatabase.ReadFromHomePatrol(Worker, Event, Option);

                    Worker.ReportProgress(0,new Report(1));
                    Database.MasterDatabase.ReadFromHomePatrol(Worker, Event, Option);

                    Worker.ReportProgress(0,new Report(2));
                    Database.FavoriteDatabase.ReadFromHomePatrol(Worker, Event, Option);

                    // Set only after all four reads return without throwing; the write branch
                    // never sets it.
                    this.bInitialRequest = true;
                }
                // Index 3 is the Complete entry, the last of the four-entry tables.
                Worker.ReportProgress(0,new Report(3));
            }
            catch (Exception Ex)
            {
                Event.Result = Ex.Message;
            }
        }

    }
}

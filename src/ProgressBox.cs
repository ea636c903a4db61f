using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Modal progress dialog. A subclass names its stages in Setup and does its work in
    /// AsynchronizeMain, which runs on a background worker as soon as the dialog is shown. The
    /// worker reports a stage with ReportProgress(0, new Report(stage)) and the progress inside the
    /// stage with ReportProgress(percent); an error comes back as a message in Event.Result.
    /// </summary>
    public class ProgressBox : Form
    {
        /// <summary>
        /// Message shown when the work ends normally. FirstStartupMessage means no message.
        /// </summary>
        protected SntlMsgId szId_Complete = SntlMsgId.FirstStartupMessage;

        /// <summary>
        /// Message shown, with the error text, when the work returns an error in Event.Result.
        /// </summary>
        protected SntlMsgId szId_Failure = SntlMsgId.FailureOperation;

        /// <summary>
        /// Message shown when the work is cancelled. FirstStartupMessage means no message.
        /// </summary>
        protected SntlMsgId szId_Cancel = SntlMsgId.FirstStartupMessage;

        /// <summary>
        /// One message per stage; a Report's Stage indexes this list.
        /// </summary>
        protected List<string> ProgressMessages = new List<string>();

        /// <summary>
        /// The share of the whole bar, in percent, that each stage takes.
        /// </summary>
        protected List<int> ProgressPercentages = new List<int>();

        /// <summary>
        /// Set by the work when the main window must rebuild its contents afterwards.
        /// </summary>
        protected bool bInitialRequest = false;

        /// <summary>
        /// Set by the work, together with the password, when the program must close afterwards.
        /// </summary>
        protected bool bProcessCloseRequest = false;
        protected int nProcessClosePassword = 0;

        private const int ProcessClosePassword = 19700914;

        private BackgroundWorker Worker;
        private Label MessageLabel;
        private ProgressBar ProgressBar;
        private Button CancelProcessButton;

        private int CurrentStage = 0;

        public ProgressBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.MessageLabel = new Label();
            this.ProgressBar = new ProgressBar();
            this.CancelProcessButton = new Button();
            this.Worker = new BackgroundWorker();
            this.SuspendLayout();

            this.MessageLabel.AutoSize = false;
            this.MessageLabel.Location = new Point(12, 12);
            this.MessageLabel.Size = new Size(370, 20);
            this.MessageLabel.Name = "MessageLabel";

            this.ProgressBar.Location = new Point(12, 38);
            this.ProgressBar.Size = new Size(370, 23);
            this.ProgressBar.Minimum = 0;
            this.ProgressBar.Maximum = 100;
            this.ProgressBar.Name = "ProgressBar";

            this.CancelProcessButton.Location = new Point(307, 72);
            this.CancelProcessButton.Size = new Size(75, 23);
            this.CancelProcessButton.Text = "Cancel";
            this.CancelProcessButton.Name = "CancelProcessButton";
            this.CancelProcessButton.Click += new EventHandler(this.CancelProcessButton_Click);

            this.Worker.WorkerReportsProgress = true;
            this.Worker.WorkerSupportsCancellation = true;
            this.Worker.DoWork += new DoWorkEventHandler(this.Worker_DoWork);
            this.Worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
            this.Worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);

            this.ClientSize = new Size(394, 107);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.CancelProcessButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UBCD3600XLT Sentinel";
            this.Load += new EventHandler(this.ProgressBox_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// True when the work asked the main window to rebuild its contents.
        /// </summary>
        public bool IsInitializeRequest()
        {
            return bInitialRequest;
        }

        /// <summary>
        /// Sets the stage messages, percentages and result messages. Called when the dialog loads,
        /// after the subclass constructor has stored its arguments.
        /// </summary>
        protected virtual void Setup()
        {
        }

        /// <summary>
        /// The work itself, run on the background worker.
        /// </summary>
        public virtual void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
        }

        private void ProgressBox_Load(object sender, EventArgs e)
        {
            Setup();

            CurrentStage = 0;
            if (ProgressMessages.Count > 0) MessageLabel.Text = ProgressMessages[0];
            ProgressBar.Value = 0;
            CancelProcessButton.Enabled = true;

            Worker.RunWorkerAsync();
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            AsynchronizeMain(sender as BackgroundWorker, e);
        }

        /// <summary>
        /// A Report moves to its stage: the bar jumps to the sum of the earlier stages' shares and
        /// the stage message is shown. A plain percentage fills the current stage's share, e.g. 50
        /// in a stage of 70 after stages of 5 gives 5 + 35 = 40.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Report report = e.UserState as Report;
            int percentage = e.ProgressPercentage;

            if (report != null)
            {
                CurrentStage = report.Stage;
                string message = report.Message;
                if (message == null && 0 <= CurrentStage && CurrentStage < ProgressMessages.Count)
                {
                    message = ProgressMessages[CurrentStage];
                }
                if (message != null) MessageLabel.Text = message;
                CancelProcessButton.Enabled = report.bCancel && !Worker.CancellationPending;
            }

            int value = 0;
            for (int i = 0; i < CurrentStage && i < ProgressPercentages.Count; i++)
            {
                value += ProgressPercentages[i];
            }
            // The last stage ("Complete") has no share of its own, so reaching it fills the bar.
            if (CurrentStage >= ProgressPercentages.Count - 1)
            {
                value = 100;
            }
            else if (CurrentStage >= 0)
            {
                value += ProgressPercentages[CurrentStage] * Math.Max(0, Math.Min(percentage, 100)) / 100;
            }
            ProgressBar.Value = Math.Max(ProgressBar.Minimum, Math.Min(value, ProgressBar.Maximum));
        }

        private void CancelProcessButton_Click(object sender, EventArgs e)
        {
            CancelProcessButton.Enabled = false;
            Worker.CancelAsync();
        }

        /// <summary>
        /// Shows the result message and closes the dialog: OK when the work completed, Cancel when
        /// it was cancelled, Abort when it returned an error.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult result;

            if (e.Error != null)
            {
                SentinelMessage.Show(szId_Failure, e.Error.Message);
                result = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                if (szId_Cancel != SntlMsgId.FirstStartupMessage)
                {
                    SentinelMessage.Show(szId_Cancel, SntlMsgLevel.Information);
                }
                result = DialogResult.Cancel;
            }
            else if (e.Result != null)
            {
                SentinelMessage.Show(szId_Failure, e.Result.ToString());
                result = DialogResult.Abort;
            }
            else
            {
                if (szId_Complete != SntlMsgId.FirstStartupMessage)
                {
                    SentinelMessage.Show(szId_Complete, SntlMsgLevel.Information);
                }
                result = DialogResult.OK;
            }

            this.DialogResult = result;
            this.Close();

            if (bProcessCloseRequest && nProcessClosePassword == ProcessClosePassword)
            {
                Application.Exit();
            }
        }
    }
}

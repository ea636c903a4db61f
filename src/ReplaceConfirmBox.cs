/*
 * Shows a modal prompt when an item of the same name differs between the PC and the scanner, and
 * returns the choice through DialogResult: Yes to copy and replace, No to skip, Retry to copy
 * under a new name. On load, the base form uses bWriteToScanner to pick the label and Replace
 * button wording. Each of the three subclasses overrides only the rename handler: it opens its own
 * name-entry dialog with the list of existing names, copies the accepted name into NewName, and
 * closes with Retry. After ShowDialog returns, callers read NewName and AllConflicts, which
 * mirrors the "Do this for all conflicts" checkbox.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// ダイアログボックス
    /// </summary>
    public partial class ReplaceConfirmBox : Form
    {
        /// <summary>
        /// True selects the "Unit" and "Scanner" wording and false selects "PC"; the discovery and
        /// activity log subclasses always pass false.
        /// </summary>
        protected bool bWriteToScanner;
        protected string DuplName;
        /// <summary>
        /// Starts equal to DuplName and changes only when a rename dialog returns OK, so after Yes
        /// or No it still holds the original name.
        /// </summary>
        public string NewName;

        public ReplaceConfirmBox(bool bWriteToScanner, string DuplName)
        {
            InitializeComponent();
            this.bWriteToScanner = bWriteToScanner;
            this.DuplName = DuplName;
            this.NewName = DuplName;
        }

        /// <summary>
        /// Reads the checkbox, so it can still be used after the dialog closes, as long as the form
        /// has not been disposed.
        /// </summary>
        public bool AllConflicts
        {
            get { return AllConflictsCheckBox.Checked; }
        }

        /// <summary>
        /// Runs before the form is first shown and replaces the designer's placeholder label text;
        /// for example, DuplName "Home" with bWriteToScanner true gives "Home" on one line and
        /// "Different on Unit!" on the next.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)
        {
            System.Drawing.Icon ExclamationIcon = new System.Drawing.Icon(System.Drawing.SystemIcons.Exclamation, 32, 32);
            pictureBox1.Image = ExclamationIcon.ToBitmap();
            System.Media.SystemSounds.Exclamation.Play();

            if (bWriteToScanner)
             {
                NameLabe.Text = DuplName + "\nDifferent on Unit!";
                // "&&" displays a single ampersand, because a lone "&" would mark the next letter
                // as a keyboard shortcut.
                ReplaceButton.Text = "Copy && Replace on Scanner";
            }
            else
            {
                NameLabe.Text = DuplName + "\nDifferent on PC!";
                ReplaceButton.Text = "Copy && Replace on PC";
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal form; the designer also gives this button
        /// DialogResult.Yes and makes it the Enter key's AcceptButton.
        /// </summary>
        protected virtual void ReplaceButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// The Rename button has no DialogResult in the designer, so with this empty base handler a
        /// click leaves the dialog open.
        /// </summary>
        protected virtual void RenameButton_Click(object sender, EventArgs e)
        {
        }

        protected virtual void SkipButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }
    }

    public class FavoritesListReplaceConfirm : ReplaceConfirmBox
    {
        private List<pf_FaveList> Lists;

        public FavoritesListReplaceConfirm(bool bWriteToScanner, string DuplName, List<pf_FaveList> Lists) : base(bWriteToScanner, DuplName)
        {
            this.Lists = Lists;
        }

        /// <summary>
        /// If the name dialog is cancelled, DialogResult stays unset and this box stays open, so
        /// the user can still replace or skip.
        /// </summary>
        protected override void RenameButton_Click(object sender, EventArgs e)
        {
            string strTitle = "Enter New Name for " + DuplName + ".";
            using NewFaveFileForm frm = new NewFaveFileForm(null, strTitle, Lists);
            DialogResult dialogResult = frm.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                NewName = frm.NewName;
                this.DialogResult = DialogResult.Retry;
            }
        }
    }

    public class DiscoveryLogReplaceConfirm : ReplaceConfirmBox
    {
        List<string> Lists;

        /// <summary>
        /// Always passes false, so the prompt always uses the PC wording.
        /// </summary>
        public DiscoveryLogReplaceConfirm(string DuplName, List<string> Lists) : base(false, DuplName)
        {
            this.Lists = Lists;
        }

        protected override void RenameButton_Click(object sender, EventArgs e)
        {
            using InputdclvSessionNameForm frm = new InputdclvSessionNameForm(DuplName, Lists, false);
            DialogResult dialogResult = frm.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                NewName = frm.NewName;
                this.DialogResult = DialogResult.Retry;
            }
        }
    }

    public class ActivityLogReplaceConfirm : ReplaceConfirmBox
    {
        List<string> Lists;

        public ActivityLogReplaceConfirm(string DuplName, List<string> Lists) : base(false, DuplName)
        {
            this.Lists = Lists;
        }

        protected override void RenameButton_Click(object sender, EventArgs e)
        {
            string strTitle = "Enter New Name for " + DuplName + ".";
            using InputActivityLogNameForm frm = new InputActivityLogNameForm(DuplName, Lists, strTitle, 64, false, false);
            DialogResult dialogResult = frm.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                NewName = frm.NewName;
                this.DialogResult = DialogResult.Retry;
            }
        }
    }
}

/*
 * Dialog that lists candidate drives from SntlFile.SearchHomePatrolDrive. On OK or a double-click
 * it sets the chosen drive as SntlFile's target root and closes with OK. The constructor flag only
 * controls whether the display-all checkbox is shown. The list is rebuilt on load, on Refresh and
 * whenever that box changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class SelectHpDriveForm : Form
    {
        private bool bDispAll;
        /// <summary>
        /// Filled in the same order as the list box, so a list index picks the matching drive path.
        /// </summary>
        private List<string> Drives;

        public SelectHpDriveForm(bool bDispAll)
        {
            InitializeComponent();
            this.bDispAll = bDispAll;
        }

        private void SelectHpDriveForm_Load(object sender, EventArgs e)
        {
            DispAllDirve_CheckBox.Visible = bDispAll;
            RefreshDriveList();
        }

        //===========================================================
        // Drive List
        //===========================================================
        private void RefreshDriveList()
        {
            Cursor Save = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            Drives = SntlFile.SearchHomePatrolDrive(DispAllDirve_CheckBox.Checked);

            ListBox.BeginUpdate();
            ListBox.Items.Clear();
            ListBox.Items.AddRange(Drives.ToArray());
            ListBox.EndUpdate();

            // OK is disabled when no drive was found, and the first entry is preselected so OK
            // works at once.
            Ok_Button.Enabled = (Drives.Count>0);

            if (ListBox.SelectedItem == null && ListBox.Items.Count>0)
            {
                ListBox.SelectedItem = ListBox.Items[0];
            }
            Cursor.Current = Save;
        }

        //===============================================================
        // Event
        //===============================================================
        private void Ok_Button_Click(object sender, EventArgs e)
        {
            // Does nothing when no drive is selected, so the dialog stays open.
            if( ListBox.SelectedIndex >= 0)
            {
                SntlFile.ChangeTargetRootDirName(Drives[ListBox.SelectedIndex]);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Refresh_Button_Click(object sender, EventArgs e)
        {
            RefreshDriveList();
        }

        private void DispAllDirve_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RefreshDriveList();
        }

        private void Info_Button_Click(object sender, EventArgs e)
        {
            if( ListBox.SelectedIndex >= 0)
            {
                // The target root is switched to the selected drive before the info form opens and
                // is not put back afterwards.
                SntlFile.ChangeTargetRootDirName(Drives[ListBox.SelectedIndex]);
                var dlg = new HomePatrolInfoForm();
                dlg.ShowDialog();
            }
        }
    }
}

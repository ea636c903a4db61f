/*
 * Dialog that lets the user pick, create or delete a profile and passes the chosen name back
 * through GetSelectedName. The list comes from SntlFile.GetProfileList and starts on the current
 * profile, or on the first row if that profile is not listed. OK, a double-click, or a confirmed
 * NewProfileForm each store a name and close the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Media;

namespace HomePatrol_Sentinel
{
    public partial class SelectProfileForm : Form
    {
        bool bEnableNew;
        string NewName;

        public SelectProfileForm(bool bEnableNew)
        {
            InitializeComponent();

            this.bEnableNew = bEnableNew;
            // Stays null unless one of the accepting paths sets it, so a caller gets null after
            // Cancel.
            NewName = null;
        }

        private void SelectProfileForm_Load(object sender, EventArgs e)
        {
            // Setup profile controls

            CreateButton.Enabled = bEnableNew;

            List<string> list = SntlFile.GetProfileList();
            ListBox.Items.AddRange(list.ToArray());
            ListBox.SelectedItem = ListBox.Items[0];

            // select current profile first
            var n = list.IndexOf(SntlFile.CurrentProfileName);
            // IndexOf returns -1 when the current profile is missing, and falling back to 0 keeps
            // the first row selected.
            if(n < 0)
            {
                n = 0;
            }
            ListBox.SelectedItem = ListBox.Items[n];
        }

        public string GetSelectedName()
        {
            return NewName;
        }

        private void CreateButton_Click(object sender, EventArgs e)
        {
            using NewProfileForm form = new NewProfileForm();

            var ret = form.ShowDialog();
            if(ret == DialogResult.OK)
            {
                // A newly created profile is returned by name and closes this dialog at once,
                // bypassing the list.
                NewName = form.NewName;
                DialogResult = DialogResult.OK;
            }
        }

        private void Ok_Button_Click(object sender, EventArgs e)
        {
            // Without a selection, OK leaves DialogResult unset, so the dialog stays open.
            if (ListBox.SelectedItems.Count >= 1)
            {
                NewName = ListBox.SelectedItems[0].ToString();
                DialogResult = DialogResult.OK;
            }
        }

        private void ListBox_DoubleClick(object sender, EventArgs e)
        {
            if (ListBox.SelectedItems.Count >= 1)
            {
                NewName = ListBox.SelectedItems[0].ToString();
                DialogResult = DialogResult.OK;
            }
        }

        private void Delete_Button_Click(object sender, EventArgs e)
        {
            if (ListBox.SelectedItems.Count >= 1)
            {
                try
                {
                    var sz = ListBox.SelectedItems[0].ToString();
                    // The current profile cannot be deleted; trying only plays the Hand sound.
                    // Otherwise the folder is deleted before the row is removed, so a failed
                    // delete keeps the row and reports FailureDeleteProfile with the exception
                    // text.
                    if(sz != SntlFile.CurrentProfileName)
                    {
                        SntlFile.DeleteProfileFolder(sz);
                        ListBox.Items.Remove(ListBox.SelectedItems[0]);
                    }
                    else
                    {
                        SystemSounds.Hand.Play();
                    }
                }
                catch(Exception ex)
                {
                    SentinelMessage.Show(SntlMsgId.FailureDeleteProfile, ex.Message);
                }
            }
        }
    }
}

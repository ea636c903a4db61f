/*
 * Options dialog for moving the user folder and rebuilding the full database. The Change button
 * opens a folder browser, and MoveUserFolder first compares normalized paths. It then hands the
 * copy to MoveSntlRootForm and switches the root only when that dialog returns OK. Rebuilding is
 * left to ReconstructHomePatrolDbForm, whose own flag is passed on. The flag is only ever set, so
 * one successful action keeps it true for the rest of the dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Tools > Options: the Sentinel folder that holds the profiles and favorites lists, which can
    /// be moved to another folder, and the rebuilding of the full database. Both change what the
    /// main window shows, so IsInitializeRequest tells MainForm to rebuild after either of them.
    /// </summary>
    public class OptionForm : Form
    {
        private bool bInitializeRequest = false;

        private GroupBox groupBox_Folder;
        internal TextBox textBox_Folder;
        private Button button_ChangeFolder;
        private GroupBox groupBox_Database;
        private Label label_Reconstruct;
        private Button button_Reconstruct;
        private Button button_Close;

        public OptionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when the Sentinel folder was moved or the full database was rebuilt.
        /// </summary>
        public bool IsInitializeRequest()
        {
            return bInitializeRequest;
        }

        private void OptionForm_Load(object sender, EventArgs e)
        {
            // Filled on Load rather than in the constructor, so the box shows the root as it is
            // when the dialog opens.
            textBox_Folder.Text = SntlFile.UserRoot;
        }

        private void button_ChangeFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog FolderDialog = new FolderBrowserDialog();
            FolderDialog.Description = "Select the new Sentinel folder.";
            FolderDialog.SelectedPath = SntlFile.UserRoot;
            if (FolderDialog.ShowDialog() == DialogResult.OK)
            {
                MoveUserFolder(FolderDialog.SelectedPath);
            }
        }

        /// <summary>
        /// Saves the open databases and copies the profiles and favorites lists to Destination,
        /// then makes Destination the Sentinel folder. The old folder is left as it is. A failed
        /// copy keeps the old folder in use.
        /// </summary>
        internal void MoveUserFolder(string Destination)
        {
            string Source = SntlFile.UserRoot;
            // Trimming the trailing separator makes "C:\Data\" and "C:\Data" compare equal.
            string FullSource = Path.GetFullPath(Source).TrimEnd(Path.DirectorySeparatorChar);
            string FullDestination = Path.GetFullPath(Destination).TrimEnd(Path.DirectorySeparatorChar);

            if (FullSource == FullDestination)
            {
                return;
            }
            // Copying a folder into itself would copy the copies again.
            if (FullDestination.StartsWith(FullSource + Path.DirectorySeparatorChar))
            {
                // The appended separator keeps a sibling such as "C:\Data2" from matching a source
                // of "C:\Data", while "C:\Data\Sub" is refused.
                SentinelMessage.Show(SntlMsgId.ErrorSubfolder);
                return;
            }

            using MoveSntlRootForm MoveDialog = new MoveSntlRootForm(Source, Destination);
            if (MoveDialog.ShowDialog() == DialogResult.OK)
            {
                // Any result other than OK leaves UserRoot and the flag unchanged.
                SntlFile.ChangeUserRoot(Destination);
                // Reads UserRoot back instead of showing Destination, so the box shows the value
                // that ChangeUserRoot stored.
                textBox_Folder.Text = SntlFile.UserRoot;
                bInitializeRequest = true;
            }
        }

        private void button_Reconstruct_Click(object sender, EventArgs e)
        {
            using ReconstructHomePatrolDbForm ReconstructDialog = new ReconstructHomePatrolDbForm();
            ReconstructDialog.ShowDialog();
            if (ReconstructDialog.IsInitializeRequest())
            {
                // Set only when the rebuild dialog reports a change, so closing it without
                // rebuilding leaves the flag as it was.
                bInitializeRequest = true;
            }
        }

        private void InitializeComponent()
        {
            this.groupBox_Folder = new System.Windows.Forms.GroupBox();
            this.textBox_Folder = new System.Windows.Forms.TextBox();
            this.button_ChangeFolder = new System.Windows.Forms.Button();
            this.groupBox_Database = new System.Windows.Forms.GroupBox();
            this.label_Reconstruct = new System.Windows.Forms.Label();
            this.button_Reconstruct = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox_Folder.SuspendLayout();
            this.groupBox_Database.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Folder
            // 
            this.groupBox_Folder.Controls.Add(this.textBox_Folder);
            this.groupBox_Folder.Controls.Add(this.button_ChangeFolder);
            this.groupBox_Folder.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Folder.Name = "groupBox_Folder";
            this.groupBox_Folder.Size = new System.Drawing.Size(476, 68);
            this.groupBox_Folder.TabIndex = 0;
            this.groupBox_Folder.TabStop = false;
            this.groupBox_Folder.Text = "Sentinel Folder";
            // 
            // textBox_Folder
            // 
            this.textBox_Folder.Location = new System.Drawing.Point(12, 28);
            this.textBox_Folder.Name = "textBox_Folder";
            this.textBox_Folder.ReadOnly = true;
            this.textBox_Folder.Size = new System.Drawing.Size(360, 22);
            this.textBox_Folder.TabIndex = 0;
            // 
            // button_ChangeFolder
            // 
            this.button_ChangeFolder.Location = new System.Drawing.Point(380, 25);
            this.button_ChangeFolder.Name = "button_ChangeFolder";
            this.button_ChangeFolder.Size = new System.Drawing.Size(84, 28);
            this.button_ChangeFolder.TabIndex = 1;
            this.button_ChangeFolder.Text = "Change...";
            this.button_ChangeFolder.UseVisualStyleBackColor = true;
            this.button_ChangeFolder.Click += new System.EventHandler(this.button_ChangeFolder_Click);
            // 
            // groupBox_Database
            // 
            this.groupBox_Database.Controls.Add(this.label_Reconstruct);
            this.groupBox_Database.Controls.Add(this.button_Reconstruct);
            this.groupBox_Database.Location = new System.Drawing.Point(12, 90);
            this.groupBox_Database.Name = "groupBox_Database";
            this.groupBox_Database.Size = new System.Drawing.Size(476, 68);
            this.groupBox_Database.TabIndex = 1;
            this.groupBox_Database.TabStop = false;
            this.groupBox_Database.Text = "Full Database";
            // 
            // label_Reconstruct
            // 
            this.label_Reconstruct.AutoSize = true;
            this.label_Reconstruct.Location = new System.Drawing.Point(12, 31);
            this.label_Reconstruct.Name = "label_Reconstruct";
            this.label_Reconstruct.Text = "Rebuild the full database from the master file.";
            // 
            // button_Reconstruct
            // 
            this.button_Reconstruct.Location = new System.Drawing.Point(380, 25);
            this.button_Reconstruct.Name = "button_Reconstruct";
            this.button_Reconstruct.Size = new System.Drawing.Size(84, 28);
            this.button_Reconstruct.TabIndex = 0;
            this.button_Reconstruct.Text = "Reconstruct";
            this.button_Reconstruct.UseVisualStyleBackColor = true;
            this.button_Reconstruct.Click += new System.EventHandler(this.button_Reconstruct_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Close.Location = new System.Drawing.Point(413, 170);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 28);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // OptionForm
            // 
            this.AcceptButton = this.button_Close;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(500, 210);
            this.Controls.Add(this.groupBox_Folder);
            this.Controls.Add(this.groupBox_Database);
            this.Controls.Add(this.button_Close);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.groupBox_Folder.ResumeLayout(false);
            this.groupBox_Folder.PerformLayout();
            this.groupBox_Database.ResumeLayout(false);
            this.groupBox_Database.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

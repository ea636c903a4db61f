/*
 * Collects a collection folder name and a move-or-copy choice. On load, the subfolders already
 * under the log folder are listed in an editable combo box. OK trims the name and checks, in this
 * order, that it is present, within length, ASCII, a valid filename and not a reserved name. Any
 * failed check shows a message and leaves the dialog open. Only when every check passes does it
 * publish FolderName and OptionMove and close with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks where imported logs are stored: the collection folder under the log folder, and
    /// whether the logs are moved off the scanner rather than copied. Read FolderName and
    /// OptionMove after ShowDialog returns OK.
    /// </summary>
    public class SelectStoreDirForm : Form
    {
        private string LogFolder;
        private SntlMsgId NoInputedMessage;

        /// <summary>
        /// Collection folder name, without any path. The caller appends it to the log folder.
        /// </summary>
        public string FolderName { get; private set; }

        /// <summary>
        /// True when the logs are deleted from the scanner after they are copied.
        /// </summary>
        public bool OptionMove { get; private set; }

        /// <summary>
        /// Stores into the discovery log folder.
        /// </summary>
        public SelectStoreDirForm()
            : this(SntlFile.GetDiscoveryLogFolder())
        {
            // The chained constructor runs first and sets the general message, so this assignment
            // must come after it to replace that message for the discovery folder.
            NoInputedMessage = SntlMsgId.NoInputed_dclCollectionName;
        }

        /// <summary>
        /// Stores into LogFolder; its existing collections are offered in the list.
        /// </summary>
        public SelectStoreDirForm(string LogFolder)
        {
            InitializeComponent();
            this.LogFolder = LogFolder;
            NoInputedMessage = SntlMsgId.NoInputed_CollectionName;
            // Starting with an empty string means a caller reading FolderName after Cancel gets ""
            // rather than null.
            FolderName = "";
            OptionMove = false;
        }

        private void SelectStoreDirForm_Load(object sender, EventArgs e)
        {
            // Existing collections can be chosen to import into them; a new name makes a new one.
            FolderName_ComboBox.Items.Clear();
            // A missing log folder is not an error; the list simply stays empty and a new name can
            // still be typed.
            if (Directory.Exists(LogFolder))
            {
                foreach (string folder in Directory.GetDirectories(LogFolder))
                {
                    // GetDirectories returns full paths; trimming a trailing separator keeps
                    // GetFileName from returning an empty string, e.g. Logs\Scan1\ becomes Scan1.
                    FolderName_ComboBox.Items.Add(Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar)));
                }
            }
        }

        //======================
        // [OK]
        //======================
        private void Ok_Button_Click(object sender, EventArgs e)
        {
            // Same checks as a collection name typed in the rename dialog, but an existing name
            // is allowed: the logs are then added to that collection.
            string name = FolderName_ComboBox.Text.Trim(' ');
            // Only spaces were trimmed, so a name made of nothing but spaces counts as empty here.
            if (name.Length == 0)
            {
                SentinelMessage.Show(NoInputedMessage);
                return;
            }
            // MaxLength only limits what is typed, so a longer existing folder name picked from
            // the list is caught here instead.
            if (name.Length > FolderName_ComboBox.MaxLength)
            {
                SentinelMessage.Show(SntlMsgId.OverLength);
                return;
            }
            if (!SntlLib.IsAsciiString(name))
            {
                SentinelMessage.Show(SntlMsgId.InvalidAscii);
                return;
            }
            if (!FileLib.IsValiedFilename(name))
            {
                SentinelMessage.Show(SntlMsgId.InvalidChar_CollectionName, SntlMsgLevel.Error);
                return;
            }
            if (!FileLib.IsNotReservedName(name))
            {
                SentinelMessage.Show(SntlMsgId.ReservedName, SntlMsgLevel.Error);
                return;
            }

            // Writing the trimmed name back keeps the box showing exactly what is returned in
            // FolderName.
            FolderName_ComboBox.Text = name;
            FolderName = name;
            OptionMove = Move_CheckBox.Checked;
            // Setting DialogResult ends the modal dialog; each early return above leaves it unset
            // so the user can correct the name.
            DialogResult = DialogResult.OK;
        }

        #region Designer
        private IContainer components = null;
        private Label label1;
        internal ComboBox FolderName_ComboBox;
        internal CheckBox Move_CheckBox;
        private Button Ok_Button;
        private Button Cancel_Button;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose; the controls added to
        /// the form are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.FolderName_ComboBox = new ComboBox();
            this.Move_CheckBox = new CheckBox();
            this.Ok_Button = new Button();
            this.Cancel_Button = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(26, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(300, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select or enter the Collection to store the logs in";
            // 
            // FolderName_ComboBox
            // 
            this.FolderName_ComboBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.FolderName_ComboBox.Location = new Point(28, 45);
            this.FolderName_ComboBox.MaxLength = 32;
            this.FolderName_ComboBox.Name = "FolderName_ComboBox";
            this.FolderName_ComboBox.Size = new Size(494, 24);
            this.FolderName_ComboBox.TabIndex = 1;
            // 
            // Move_CheckBox
            // 
            this.Move_CheckBox.AutoSize = true;
            this.Move_CheckBox.Location = new Point(28, 84);
            this.Move_CheckBox.Name = "Move_CheckBox";
            this.Move_CheckBox.Size = new Size(300, 20);
            this.Move_CheckBox.TabIndex = 2;
            this.Move_CheckBox.Text = "Delete the logs from the scanner after reading";
            this.Move_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Ok_Button
            // 
            this.Ok_Button.Location = new Point(366, 120);
            this.Ok_Button.Name = "Ok_Button";
            this.Ok_Button.Size = new Size(75, 28);
            this.Ok_Button.TabIndex = 3;
            this.Ok_Button.Text = "&OK";
            this.Ok_Button.UseVisualStyleBackColor = true;
            this.Ok_Button.Click += new EventHandler(this.Ok_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(447, 120);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(75, 28);
            this.Cancel_Button.TabIndex = 4;
            this.Cancel_Button.Text = "&Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // SelectStoreDirForm
            // 
            this.AcceptButton = this.Ok_Button;
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(539, 168);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FolderName_ComboBox);
            this.Controls.Add(this.Move_CheckBox);
            this.Controls.Add(this.Ok_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectStoreDirForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Store Logs";
            this.Load += new EventHandler(this.SelectStoreDirForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

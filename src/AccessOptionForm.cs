/*
 * Sets up one transfer between PC and scanner before it runs. The constructor fixes the direction.
 * On Load, the check boxes take the defaults of a new Option_WriteToHp and are shown only for a
 * write. On OK, GetOption turns the dialog into an Option_ReadFromHp or an Option_WriteToHp, and
 * an erase is confirmed. The scanner drive is then chosen in SelectHpDriveForm,
 * AccessHomePatrolForm runs the transfer modally, and this dialog closes with OK. Declining the
 * confirmation or cancelling the drive choice leaves this dialog open.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Scanner > Read from Scanner / Write to Scanner: the user chooses what to transfer, then the
    /// memory card, and the transfer runs in AccessHomePatrolForm.
    /// </summary>
    public class AccessOptionForm : Form
    {
        /// <summary>
        /// Set once by the constructor. Load, GetOption and the OK handler all branch on it, so it
        /// picks the captions, the visible controls and the option type.
        /// </summary>
        private bool bWriteMode;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox Option_GroupBox;
        private System.Windows.Forms.CheckBox WriteProfile_CheckBox;
        private System.Windows.Forms.CheckBox WriteFavorites_CheckBox;
        private System.Windows.Forms.CheckBox EraseFavorites_CheckBox;
        private System.Windows.Forms.CheckBox ForceWriteHpdb_CheckBox;
        private System.Windows.Forms.Label Read_Label;
        private System.Windows.Forms.Button Ok_Button;
        private System.Windows.Forms.Button Cancel_Button;

        /// <summary>
        /// bWriteMode true writes to the scanner, false reads from it.
        /// </summary>
        public AccessOptionForm(bool bWriteMode)
        {
            InitializeComponent();
            this.bWriteMode = bWriteMode;
        }

        private void AccessOptionForm_Load(object sender, EventArgs e)
        {
            // The check boxes start from the defaults of Option_WriteToHp.
            Option_WriteToHp Defaults = new Option_WriteToHp();
            WriteProfile_CheckBox.Checked = Defaults.WriteProfile;
            WriteFavorites_CheckBox.Checked = Defaults.WriteFavorites;
            EraseFavorites_CheckBox.Checked = Defaults.EraseFavorites;
            ForceWriteHpdb_CheckBox.Checked = Defaults.ForecWriteHpdb;

            // A read takes everything the card holds, so it has nothing to choose.
            WriteProfile_CheckBox.Visible = bWriteMode;
            WriteFavorites_CheckBox.Visible = bWriteMode;
            EraseFavorites_CheckBox.Visible = bWriteMode;
            ForceWriteHpdb_CheckBox.Visible = bWriteMode;
            Read_Label.Visible = !bWriteMode;

            if (bWriteMode)
            {
                this.Text = "Write to Scanner";
                Option_GroupBox.Text = "Write to Scanner";
            }
            else
            {
                this.Text = "Read from Scanner";
                Option_GroupBox.Text = "Read from Scanner";
            }
        }

        /// <summary>
        /// The options of the transfer as chosen in the dialog.
        /// </summary>
        private Option_AccessHp GetOption()
        {
            if (!bWriteMode)
            {
                // A read carries no choices, so the check boxes are ignored here even though Load
                // filled them.
                return new Option_ReadFromHp();
            }
            Option_WriteToHp Option = new Option_WriteToHp();
            Option.WriteProfile = WriteProfile_CheckBox.Checked;
            Option.WriteFavorites = WriteFavorites_CheckBox.Checked;
            Option.EraseFavorites = EraseFavorites_CheckBox.Checked;
            Option.ForecWriteHpdb = ForceWriteHpdb_CheckBox.Checked;
            return Option;
        }

        //===============================================================
        // Event
        //===============================================================
        private void Ok_Button_Click(object sender, EventArgs e)
        {
            Option_AccessHp Option = GetOption();

            // Erasing the lists on the card needs the user's consent before anything is chosen.
            if (bWriteMode && EraseFavorites_CheckBox.Checked)
            {
                // Anything but OK returns with this dialog still open, so the user can clear the
                // box or press OK again.
                if (SentinelMessage.Show(SntlMsgId.ConfirmEraseWriteFavorites, SntlMsgLevel.Confirm) != DialogResult.OK)
                {
                    return;
                }
            }

            SelectHpDriveForm SelectHpDialog = new SelectHpDriveForm(false);
            // If the drive choice is cancelled, nothing is transferred and this dialog stays open.
            if (SelectHpDialog.ShowDialog() == DialogResult.OK)
            {
                if (bWriteMode)
                {
                    // Only a write checks the free space, and it does so before the transfer form
                    // opens.
                    SntlFile.CheckSdFreeSpace();
                }
                using AccessHomePatrolForm AccessDialog = new AccessHomePatrolForm(bWriteMode, Option);
                AccessDialog.ShowDialog();

                // OK is reported whatever the transfer itself returned, since the result of
                // AccessDialog.ShowDialog is not read.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form layout

        private void InitializeComponent()
        {
            this.Option_GroupBox = new System.Windows.Forms.GroupBox();
            this.WriteProfile_CheckBox = new System.Windows.Forms.CheckBox();
            this.WriteFavorites_CheckBox = new System.Windows.Forms.CheckBox();
            this.EraseFavorites_CheckBox = new System.Windows.Forms.CheckBox();
            this.ForceWriteHpdb_CheckBox = new System.Windows.Forms.CheckBox();
            this.Read_Label = new System.Windows.Forms.Label();
            this.Ok_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.Option_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Option_GroupBox
            // 
            this.Option_GroupBox.Controls.Add(this.WriteProfile_CheckBox);
            this.Option_GroupBox.Controls.Add(this.WriteFavorites_CheckBox);
            this.Option_GroupBox.Controls.Add(this.EraseFavorites_CheckBox);
            this.Option_GroupBox.Controls.Add(this.ForceWriteHpdb_CheckBox);
            this.Option_GroupBox.Controls.Add(this.Read_Label);
            this.Option_GroupBox.Location = new System.Drawing.Point(12, 12);
            this.Option_GroupBox.Name = "Option_GroupBox";
            this.Option_GroupBox.Size = new System.Drawing.Size(360, 140);
            this.Option_GroupBox.TabIndex = 0;
            this.Option_GroupBox.TabStop = false;
            // 
            // WriteProfile_CheckBox
            // 
            this.WriteProfile_CheckBox.AutoSize = true;
            this.WriteProfile_CheckBox.Location = new System.Drawing.Point(20, 26);
            this.WriteProfile_CheckBox.Name = "WriteProfile_CheckBox";
            this.WriteProfile_CheckBox.TabIndex = 0;
            this.WriteProfile_CheckBox.Text = "Profile";
            this.WriteProfile_CheckBox.UseVisualStyleBackColor = true;
            // 
            // WriteFavorites_CheckBox
            // 
            this.WriteFavorites_CheckBox.AutoSize = true;
            this.WriteFavorites_CheckBox.Location = new System.Drawing.Point(20, 52);
            this.WriteFavorites_CheckBox.Name = "WriteFavorites_CheckBox";
            this.WriteFavorites_CheckBox.TabIndex = 1;
            this.WriteFavorites_CheckBox.Text = "Favorites Lists marked for download";
            this.WriteFavorites_CheckBox.UseVisualStyleBackColor = true;
            // 
            // EraseFavorites_CheckBox
            // 
            this.EraseFavorites_CheckBox.AutoSize = true;
            this.EraseFavorites_CheckBox.Location = new System.Drawing.Point(20, 78);
            this.EraseFavorites_CheckBox.Name = "EraseFavorites_CheckBox";
            this.EraseFavorites_CheckBox.TabIndex = 2;
            this.EraseFavorites_CheckBox.Text = "Erase Favorites Lists on scanner first";
            this.EraseFavorites_CheckBox.UseVisualStyleBackColor = true;
            // 
            // ForceWriteHpdb_CheckBox
            // 
            this.ForceWriteHpdb_CheckBox.AutoSize = true;
            this.ForceWriteHpdb_CheckBox.Location = new System.Drawing.Point(20, 104);
            this.ForceWriteHpdb_CheckBox.Name = "ForceWriteHpdb_CheckBox";
            this.ForceWriteHpdb_CheckBox.TabIndex = 3;
            this.ForceWriteHpdb_CheckBox.Text = "Full database, even if not newer";
            this.ForceWriteHpdb_CheckBox.UseVisualStyleBackColor = true;
            // 
            // Read_Label
            // 
            this.Read_Label.Location = new System.Drawing.Point(20, 26);
            this.Read_Label.Name = "Read_Label";
            this.Read_Label.Size = new System.Drawing.Size(320, 100);
            this.Read_Label.TabIndex = 4;
            this.Read_Label.Text = "The profile and the Favorites Lists on the scanner are read to the PC.";
            // 
            // Ok_Button
            // 
            this.Ok_Button.Location = new System.Drawing.Point(216, 164);
            this.Ok_Button.Name = "Ok_Button";
            this.Ok_Button.Size = new System.Drawing.Size(75, 28);
            this.Ok_Button.TabIndex = 1;
            this.Ok_Button.Text = "&OK";
            this.Ok_Button.UseVisualStyleBackColor = true;
            this.Ok_Button.Click += new System.EventHandler(this.Ok_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(297, 164);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 28);
            this.Cancel_Button.TabIndex = 2;
            this.Cancel_Button.Text = "&Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // AccessOptionForm
            // 
            this.AcceptButton = this.Ok_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(384, 204);
            this.Controls.Add(this.Option_GroupBox);
            this.Controls.Add(this.Ok_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessOptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AccessOptionForm_Load);
            this.Option_GroupBox.ResumeLayout(false);
            this.Option_GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

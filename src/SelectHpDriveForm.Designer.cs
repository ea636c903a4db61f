namespace HomePatrol_Sentinel
{
    partial class SelectHpDriveForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.Ok_Button = new System.Windows.Forms.Button();
            this.ListBox = new System.Windows.Forms.ListBox();
            this.Refresh_Button = new System.Windows.Forms.Button();
            this.DispAllDirve_CheckBox = new System.Windows.Forms.CheckBox();
            this.Info_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(489, 233);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(75, 28);
            this.Cancel_Button.TabIndex = 5;
            this.Cancel_Button.Text = "&Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // Ok_Button
            // 
            this.Ok_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Ok_Button.Location = new System.Drawing.Point(408, 233);
            this.Ok_Button.Name = "Ok_Button";
            this.Ok_Button.Size = new System.Drawing.Size(75, 28);
            this.Ok_Button.TabIndex = 4;
            this.Ok_Button.Text = "&OK";
            this.Ok_Button.UseVisualStyleBackColor = true;
            this.Ok_Button.Click += new System.EventHandler(this.Ok_Button_Click);
            // 
            // ListBox
            // 
            this.ListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListBox.FormattingEnabled = true;
            this.ListBox.ItemHeight = 16;
            this.ListBox.Location = new System.Drawing.Point(12, 12);
            this.ListBox.Name = "ListBox";
            this.ListBox.Size = new System.Drawing.Size(552, 212);
            this.ListBox.TabIndex = 0;
            this.ListBox.DoubleClick += new System.EventHandler(this.Ok_Button_Click);
            // 
            // Refresh_Button
            // 
            this.Refresh_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Refresh_Button.Location = new System.Drawing.Point(12, 233);
            this.Refresh_Button.Name = "Refresh_Button";
            this.Refresh_Button.Size = new System.Drawing.Size(75, 28);
            this.Refresh_Button.TabIndex = 1;
            this.Refresh_Button.Text = "&Refresh";
            this.Refresh_Button.UseVisualStyleBackColor = true;
            this.Refresh_Button.Click += new System.EventHandler(this.Refresh_Button_Click);
            // 
            // DispAllDirve_CheckBox
            // 
            this.DispAllDirve_CheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DispAllDirve_CheckBox.AutoSize = true;
            this.DispAllDirve_CheckBox.Location = new System.Drawing.Point(174, 236);
            this.DispAllDirve_CheckBox.Name = "DispAllDirve_CheckBox";
            this.DispAllDirve_CheckBox.Size = new System.Drawing.Size(124, 20);
            this.DispAllDirve_CheckBox.TabIndex = 3;
            this.DispAllDirve_CheckBox.Text = "Display all drives";
            this.DispAllDirve_CheckBox.UseVisualStyleBackColor = true;
            this.DispAllDirve_CheckBox.CheckedChanged += new System.EventHandler(this.DispAllDirve_CheckBox_CheckedChanged);
            // 
            // Info_Button
            // 
            this.Info_Button.Location = new System.Drawing.Point(93, 233);
            this.Info_Button.Name = "Info_Button";
            this.Info_Button.Size = new System.Drawing.Size(75, 28);
            this.Info_Button.TabIndex = 2;
            this.Info_Button.Text = "&Info";
            this.Info_Button.UseVisualStyleBackColor = true;
            this.Info_Button.Click += new System.EventHandler(this.Info_Button_Click);
            // 
            // SelectHpDriveForm
            // 
            this.AcceptButton = this.Ok_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(576, 270);
            this.ControlBox = false;
            this.Controls.Add(this.Info_Button);
            this.Controls.Add(this.DispAllDirve_CheckBox);
            this.Controls.Add(this.Refresh_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.Ok_Button);
            this.Controls.Add(this.ListBox);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectHpDriveForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select microSD";
            this.Load += new System.EventHandler(this.SelectHpDriveForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Button Ok_Button;
        private System.Windows.Forms.ListBox ListBox;
        private System.Windows.Forms.Button Refresh_Button;
        private System.Windows.Forms.CheckBox DispAllDirve_CheckBox;
        private System.Windows.Forms.Button Info_Button;
    }
}

namespace HomePatrol_Sentinel
{
    partial class ReplaceConfirmBox
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ReplaceButton = new System.Windows.Forms.Button();
            this.RenameButton = new System.Windows.Forms.Button();
            this.SkipButton = new System.Windows.Forms.Button();
            this.AllConflictsCheckBox = new System.Windows.Forms.CheckBox();
            this.NameLabe = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ReplaceButton
            // 
            this.ReplaceButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.ReplaceButton.Location = new System.Drawing.Point(13, 105);
            this.ReplaceButton.Margin = new System.Windows.Forms.Padding(4);
            this.ReplaceButton.Name = "ReplaceButton";
            this.ReplaceButton.Size = new System.Drawing.Size(277, 28);
            this.ReplaceButton.TabIndex = 2;
            this.ReplaceButton.Text = "Copy && Replace on Scanner";
            this.ReplaceButton.UseVisualStyleBackColor = true;
            this.ReplaceButton.Click += new System.EventHandler(this.ReplaceButton_Click);
            // 
            // RenameButton
            // 
            this.RenameButton.Location = new System.Drawing.Point(13, 138);
            this.RenameButton.Margin = new System.Windows.Forms.Padding(4);
            this.RenameButton.Name = "RenameButton";
            this.RenameButton.Size = new System.Drawing.Size(277, 28);
            this.RenameButton.TabIndex = 3;
            this.RenameButton.Text = "Copy with New Name";
            this.RenameButton.UseVisualStyleBackColor = true;
            this.RenameButton.Click += new System.EventHandler(this.RenameButton_Click);
            // 
            // SkipButton
            // 
            this.SkipButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.SkipButton.Location = new System.Drawing.Point(13, 172);
            this.SkipButton.Margin = new System.Windows.Forms.Padding(4);
            this.SkipButton.Name = "SkipButton";
            this.SkipButton.Size = new System.Drawing.Size(277, 28);
            this.SkipButton.TabIndex = 4;
            this.SkipButton.Text = "Skip";
            this.SkipButton.UseVisualStyleBackColor = true;
            this.SkipButton.Click += new System.EventHandler(this.SkipButton_Click);
            // 
            // AllConflictsCheckBox
            // 
            this.AllConflictsCheckBox.AutoSize = true;
            this.AllConflictsCheckBox.Location = new System.Drawing.Point(13, 208);
            this.AllConflictsCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.AllConflictsCheckBox.Name = "AllConflictsCheckBox";
            this.AllConflictsCheckBox.Size = new System.Drawing.Size(155, 20);
            this.AllConflictsCheckBox.TabIndex = 5;
            this.AllConflictsCheckBox.Text = "Do this for all conflicts";
            this.AllConflictsCheckBox.UseVisualStyleBackColor = true;
            // 
            // NameLabe
            // 
            this.NameLabe.Location = new System.Drawing.Point(49, 13);
            this.NameLabe.Name = "NameLabe";
            this.NameLabe.Size = new System.Drawing.Size(244, 88);
            this.NameLabe.TabIndex = 6;
            this.NameLabe.Text = "WWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWW\\ndifferent on P" +
    "C!";
            // 
            // ReplaceConfirmBox
            // 
            this.AcceptButton = this.ReplaceButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.SkipButton;
            this.ClientSize = new System.Drawing.Size(303, 238);
            this.ControlBox = false;
            this.Controls.Add(this.NameLabe);
            this.Controls.Add(this.AllConflictsCheckBox);
            this.Controls.Add(this.SkipButton);
            this.Controls.Add(this.RenameButton);
            this.Controls.Add(this.ReplaceButton);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceConfirmBox";
            this.ShowInTaskbar = false;
            this.Text = "Sentinel";
            this.Load += new System.EventHandler(this.FormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button ReplaceButton;
        private System.Windows.Forms.Button RenameButton;
        private System.Windows.Forms.Button SkipButton;
        public System.Windows.Forms.CheckBox AllConflictsCheckBox;
        private System.Windows.Forms.Label NameLabe;
    }
}

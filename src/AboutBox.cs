/*
 * Builds a fixed About dialog in code, then writes the product name and the current PC application
 * version into its labels. The single OK button both accepts and cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Help > About: the program's name and the version of this PC application.
    /// </summary>
    public class AboutBox : Form
    {
        private Label label_ProductName;
        private Label label_Version;
        private Button button_OK;

        public AboutBox()
        {
            // This must run first, since it creates the labels that the next lines write to.
            InitializeComponent();

            this.label_ProductName.Text = "UBCD3600XLT Sentinel";
            // The version is the one the update check compares with the server's, e.g. "1.02.00".
            this.label_Version.Text = "Version " + PcApplicationFile.CurrentVersion.Version.ToString();
        }

        private void InitializeComponent()
        {
            this.label_ProductName = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ProductName
            // 
            this.label_ProductName.AutoSize = true;
            this.label_ProductName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ProductName.Location = new System.Drawing.Point(24, 24);
            this.label_ProductName.Name = "label_ProductName";
            this.label_ProductName.TabIndex = 0;
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(24, 60);
            this.label_Version.Name = "label_Version";
            this.label_Version.TabIndex = 1;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(237, 100);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 28);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(330, 142);
            this.Controls.Add(this.label_ProductName);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.button_OK);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About UBCD3600XLT Sentinel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

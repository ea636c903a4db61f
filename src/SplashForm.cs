/*
 * Builds a borderless, topmost white window centered on the screen, showing the program title and
 * the version from Application.ProductVersion; it has no behaviour beyond its layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Start-up splash window. MainForm shows it while it loads the databases and then fades it
    /// out through Opacity while the main window fades in.
    /// </summary>
    public class SplashForm : Form
    {
        private Label TitleLabel;
        private Label VersionLabel;

        public SplashForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TitleLabel = new Label();
            this.VersionLabel = new Label();
            this.SuspendLayout();

            this.TitleLabel.AutoSize = false;
            this.TitleLabel.Font = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold);
            this.TitleLabel.Location = new Point(0, 70);
            this.TitleLabel.Size = new Size(420, 40);
            this.TitleLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.TitleLabel.Text = "UBCD3600XLT Sentinel";
            this.TitleLabel.Name = "TitleLabel";

            this.VersionLabel.AutoSize = false;
            this.VersionLabel.Location = new Point(0, 120);
            this.VersionLabel.Size = new Size(420, 20);
            this.VersionLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.VersionLabel.Text = "Version " + Application.ProductVersion;
            this.VersionLabel.Name = "VersionLabel";

            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 220);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.VersionLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Name = "SplashForm";
            this.Text = "UBCD3600XLT Sentinel";
            this.ResumeLayout(false);
        }
    }
}

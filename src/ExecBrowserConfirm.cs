using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks whether to open the web page of a newer program version that the update server
    /// holds. OK opens it; Cancel goes on with the database update.
    /// </summary>
    public class ExecBrowserConfirm : Form
    {
        private PictureBox pictureBox1;
        private Label MessageLabel;
        private Button OK_Button;
        private Button Cancel_Button;

        /// <summary>
        /// Closing the window by its title bar also returns Cancel, so that too goes on with the
        /// update.
        /// </summary>
        public ExecBrowserConfirm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.MessageLabel = new Label();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.SuspendLayout();

            this.pictureBox1.Location = new Point(13, 13);
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Image = new Icon(SystemIcons.Information, 32, 32).ToBitmap();

            this.MessageLabel.Location = new Point(56, 13);
            this.MessageLabel.Size = new Size(300, 60);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Text = "A new version of UBCD3600XLT Sentinel is available.\n"
                                   + "Open the web page to download it?";

            this.OK_Button.DialogResult = DialogResult.OK;
            this.OK_Button.Location = new Point(200, 84);
            this.OK_Button.Size = new Size(75, 23);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Text = "OK";

            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(281, 84);
            this.Cancel_Button.Size = new Size(75, 23);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Text = "Cancel";

            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(368, 119);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UBCD3600XLT Sentinel";
            this.ResumeLayout(false);
        }
    }
}

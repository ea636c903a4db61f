using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks which favorites list an operation works on. The lists are shown by name in the order
    /// of the favorites configuration; the list named by prefixName is preselected. Unless the
    /// caller forbids it, a new list can be created here and is then selected. After OK, Selected
    /// holds the chosen list's name.
    /// </summary>
    public class SelectFavoritesForm : Form
    {
        private bool bEnableCreateNew;

        private Label Message_Label;
        private ListBox Favorites_ListBox;
        private Button New_Button;
        private Button OK_Button;
        private Button Cancel_Button;

        /// <summary>
        /// Name of the favorites list chosen; null until OK is pressed.
        /// </summary>
        public string Selected { get; private set; }

        public SelectFavoritesForm()
            : this(null, true)
        {
        }

        public SelectFavoritesForm(string prefixName)
            : this(prefixName, true)
        {
        }

        /// <summary>
        /// bEnableCreateNew false leaves out the button that creates a new list, for operations
        /// that only make sense on a list that already has content.
        /// </summary>
        public SelectFavoritesForm(string prefixName, bool bEnableCreateNew)
        {
            this.bEnableCreateNew = bEnableCreateNew;
            this.Selected = null;
            InitializeComponent();
            SetupList(prefixName);
        }

        private void InitializeComponent()
        {
            this.Message_Label = new Label();
            this.Favorites_ListBox = new ListBox();
            this.New_Button = new Button();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.SuspendLayout();
            // 
            // Message_Label
            // 
            this.Message_Label.AutoSize = true;
            this.Message_Label.Location = new Point(12, 12);
            this.Message_Label.Name = "Message_Label";
            this.Message_Label.Text = "Select Favorites List";
            // 
            // Favorites_ListBox
            // 
            this.Favorites_ListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Favorites_ListBox.BackColor = SystemColors.Window;
            this.Favorites_ListBox.IntegralHeight = false;
            this.Favorites_ListBox.Location = new Point(12, 36);
            this.Favorites_ListBox.Name = "Favorites_ListBox";
            this.Favorites_ListBox.Size = new Size(300, 240);
            this.Favorites_ListBox.SelectedIndexChanged += new EventHandler(this.Favorites_ListBox_SelectedIndexChanged);
            this.Favorites_ListBox.DoubleClick += new EventHandler(this.Favorites_ListBox_DoubleClick);
            // 
            // New_Button
            // 
            this.New_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.New_Button.Location = new Point(12, 288);
            this.New_Button.Name = "New_Button";
            this.New_Button.Size = new Size(100, 28);
            this.New_Button.Text = "New List...";
            this.New_Button.Visible = bEnableCreateNew;
            this.New_Button.Click += new EventHandler(this.New_Button_Click);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK_Button.Location = new Point(136, 288);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(84, 28);
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(228, 288);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(84, 28);
            this.Cancel_Button.Text = "Cancel";
            // 
            // SelectFavoritesForm
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(324, 328);
            this.Controls.Add(this.Message_Label);
            this.Controls.Add(this.Favorites_ListBox);
            this.Controls.Add(this.New_Button);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(300, 240);
            this.Name = "SelectFavoritesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Favorites List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the list with the names of all favorites lists and selects SelectName if it is
        /// among them.
        /// </summary>
        private void SetupList(string SelectName)
        {
            this.Favorites_ListBox.Items.Clear();
            List<string> names = Database.FavoriteDatabase.GetListNames();
            foreach (string name in names)
            {
                this.Favorites_ListBox.Items.Add(name);
            }
            if (SelectName != null)
            {
                this.Favorites_ListBox.SelectedIndex = this.Favorites_ListBox.Items.IndexOf(SelectName);
            }
            this.OK_Button.Enabled = (this.Favorites_ListBox.SelectedIndex >= 0);
        }

        private void Favorites_ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OK_Button.Enabled = (this.Favorites_ListBox.SelectedIndex >= 0);
        }

        private void Favorites_ListBox_DoubleClick(object sender, EventArgs e)
        {
            if (this.Favorites_ListBox.SelectedIndex >= 0)
            {
                this.OK_Button_Click(sender, e);
            }
        }

        /// <summary>
        /// Creates a new favorites list the same way as File > New Favorites List, saves the
        /// configuration and selects the new list.
        /// </summary>
        private void New_Button_Click(object sender, EventArgs e)
        {
            NewFaveFileForm NewFaveFileDialog = new NewFaveFileForm(null);
            if (NewFaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    FaveConfig FaveDbConfig = Database.FavoriteDatabase.FaveDbConfig;
                    FaveDbConfig.AppendFavoriteList(NewFaveFileDialog.NewName, true);
                    FaveDbConfig.Save();
                    SetupList(NewFaveFileDialog.NewName);
                }
                catch (Exception Ex)
                {
                    SentinelMessage.Show(SntlMsgId.FailureCreateFaveList, Ex.Message);
                }
            }
            NewFaveFileDialog.Dispose();
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            if (this.Favorites_ListBox.SelectedIndex < 0)
            {
                return;
            }
            this.Selected = this.Favorites_ListBox.SelectedItem as string;
            this.DialogResult = DialogResult.OK;
        }
    }
}

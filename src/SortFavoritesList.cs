/*
 * Loads the favorites lists from the favorite database configuration into a list box and lets the
 * user reorder the box's entries. The configuration's list changes only on OK, so Cancel discards
 * every move. The box holds the same entry objects as the configuration, so moving and sorting
 * shift references, and OK writes those references back in their new order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Reorders the favorites lists. The lists can be moved up and down one by one or sorted by
    /// name; OK writes the new order into the favorites configuration and asks the main window
    /// to initialize again.
    /// </summary>
    public class SortFavoritesList : Form
    {
        private ListBox Favorites_ListBox;
        private Button Up_Button;
        private Button Down_Button;
        private Button Ascending_Button;
        private Button Descending_Button;
        private Button OK_Button;
        private Button Cancel_Button;

        /// <summary>
        /// True after OK has stored a new order, so the tree must be rebuilt.
        /// </summary>
        public bool InitializeRequest = false;

        public SortFavoritesList()
        {
            InitializeComponent();

            // The entries themselves are listed; ListBox shows them by their ToString.
            foreach (pf_FaveList fl in Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List)
            {
                this.Favorites_ListBox.Items.Add(fl);
            }
            // Selecting the first entry lets Up and Down work at once; with no entries the index
            // stays -1 and MoveSelected only beeps.
            if (this.Favorites_ListBox.Items.Count > 0)
            {
                this.Favorites_ListBox.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            this.Favorites_ListBox = new ListBox();
            this.Up_Button = new Button();
            this.Down_Button = new Button();
            this.Ascending_Button = new Button();
            this.Descending_Button = new Button();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.SuspendLayout();
            // 
            // Favorites_ListBox
            // 
            this.Favorites_ListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Favorites_ListBox.BackColor = SystemColors.Window;
            this.Favorites_ListBox.IntegralHeight = false;
            this.Favorites_ListBox.Location = new Point(12, 12);
            this.Favorites_ListBox.Name = "Favorites_ListBox";
            this.Favorites_ListBox.SelectionMode = SelectionMode.One;
            this.Favorites_ListBox.Size = new Size(280, 300);
            // 
            // Up_Button
            // 
            this.Up_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Up_Button.Location = new Point(304, 12);
            this.Up_Button.Name = "Up_Button";
            this.Up_Button.Size = new Size(100, 28);
            this.Up_Button.Text = "Up";
            this.Up_Button.Click += new EventHandler(this.Up_Button_Click);
            // 
            // Down_Button
            // 
            this.Down_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Down_Button.Location = new Point(304, 48);
            this.Down_Button.Name = "Down_Button";
            this.Down_Button.Size = new Size(100, 28);
            this.Down_Button.Text = "Down";
            this.Down_Button.Click += new EventHandler(this.Down_Button_Click);
            // 
            // Ascending_Button
            // 
            this.Ascending_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ascending_Button.Location = new Point(304, 100);
            this.Ascending_Button.Name = "Ascending_Button";
            this.Ascending_Button.Size = new Size(100, 28);
            this.Ascending_Button.Text = "Sort A to Z";
            this.Ascending_Button.Click += new EventHandler(this.Ascending_Button_Click);
            // 
            // Descending_Button
            // 
            this.Descending_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Descending_Button.Location = new Point(304, 136);
            this.Descending_Button.Name = "Descending_Button";
            this.Descending_Button.Size = new Size(100, 28);
            this.Descending_Button.Text = "Sort Z to A";
            this.Descending_Button.Click += new EventHandler(this.Descending_Button_Click);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.OK_Button.Location = new Point(228, 324);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(84, 28);
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(320, 324);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(84, 28);
            this.Cancel_Button.Text = "Cancel";
            // 
            // SortFavoritesList
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(416, 364);
            this.Controls.Add(this.Favorites_ListBox);
            this.Controls.Add(this.Up_Button);
            this.Controls.Add(this.Down_Button);
            this.Controls.Add(this.Ascending_Button);
            this.Controls.Add(this.Descending_Button);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(360, 240);
            this.Name = "SortFavoritesList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sort Favorites Lists";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Moves the selected list one place; at either end nothing moves.
        /// </summary>
        private void MoveSelected(int step)
        {
            int index = this.Favorites_ListBox.SelectedIndex;
            int target = index + step;
            // Example with four lists: index 0 and step -1 give target -1, and index 3 and step 1
            // give target 4, equal to Count; both only beep.
            if (index < 0 || target < 0 || target >= this.Favorites_ListBox.Items.Count)
            {
                System.Media.SystemSounds.Hand.Play();
                return;
            }
            object item = this.Favorites_ListBox.Items[index];
            // Removing first shifts later items down by one, so inserting at target works both
            // ways: index 1 with step 1 removes at 1, then inserts at 2, just after the list that
            // was below it.
            this.Favorites_ListBox.Items.RemoveAt(index);
            this.Favorites_ListBox.Items.Insert(target, item);
            // Reselecting the moved list lets repeated presses keep moving it.
            this.Favorites_ListBox.SelectedIndex = target;
        }

        /// <summary>
        /// Sorts all lists by name, case-insensitively, keeping the selection on the same list.
        /// </summary>
        private void SortByName(bool bAscending)
        {
            // Kept because clearing the items below drops the selection.
            object selected = this.Favorites_ListBox.SelectedItem;
            List<pf_FaveList> lists = new List<pf_FaveList>();
            foreach (pf_FaveList fl in this.Favorites_ListBox.Items)
            {
                lists.Add(fl);
            }
            lists.Sort(delegate(pf_FaveList a, pf_FaveList b)
            {
                // List.Sort is not stable, so lists with equal names may change their order
                // relative to each other.
                int result = string.Compare(a.UserName.ToString(), b.UserName.ToString(), StringComparison.OrdinalIgnoreCase);
                return bAscending ? result : -result;
            });
            this.Favorites_ListBox.Items.Clear();
            foreach (pf_FaveList fl in lists)
            {
                this.Favorites_ListBox.Items.Add(fl);
            }
            if (selected != null)
            {
                // The same object is back in the box, so this finds and reselects it.
                this.Favorites_ListBox.SelectedItem = selected;
            }
        }

        private void Up_Button_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void Down_Button_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        private void Ascending_Button_Click(object sender, EventArgs e)
        {
            SortByName(true);
        }

        private void Descending_Button_Click(object sender, EventArgs e)
        {
            SortByName(false);
        }

        /// <summary>
        /// The configuration's list is refilled in the order shown and saved, which writes both
        /// the catalogue and the profile's copy.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            try
            {
                FaveConfig FaveDbConfig = Database.FavoriteDatabase.FaveDbConfig;
                // Refilled from the box so the configuration takes exactly the order shown.
                FaveDbConfig.FaveListArrary.List.Clear();
                foreach (pf_FaveList fl in this.Favorites_ListBox.Items)
                {
                    FaveDbConfig.FaveListArrary.List.Add(fl);
                }
                // If saving throws, the message is shown and the dialog stays open with
                // InitializeRequest still false, though the in-memory list already has the new
                // order.
                FaveDbConfig.Save();
                this.InitializeRequest = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureSaveFaveList, Ex.Message);
            }
        }
    }
}

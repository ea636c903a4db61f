/*
 * Shows three rows, each a column drop-down and an order drop-down, and on OK turns the rows into
 * SortRequest entries in row order. Cancel closes through its own DialogResult without touching
 * SortConditions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks for up to three sort keys among the grid's column titles, each ascending or
    /// descending. After OK, SortConditions holds the keys in priority order.
    /// </summary>
    public class SortDialogBox : Form
    {
        private const string NoneText = "(None)";
        private const int KeyCount = 3;

        private List<string> Names;
        private ComboBox[] Column_ComboBoxs = new ComboBox[KeyCount];
        private ComboBox[] Order_ComboBoxs = new ComboBox[KeyCount];
        private Button OK_Button;
        private Button Cancel_Button;

        /// <summary>
        /// The keys chosen, in priority order; filled when OK is pressed.
        /// </summary>
        public List<SortRequest> SortConditions = new List<SortRequest>();

        public SortDialogBox(List<string> names)
        {
            // Stored before InitializeComponent runs, because the column drop-downs are filled
            // from this list while the controls are built.
            this.Names = names;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            string[] captions = { "Sort by", "Then by", "Then by" };
            for (int i = 0; i < KeyCount; i++)
            {
                int posY = 16 + i * 36;

                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(12, posY + 3);
                label.Text = captions[i];
                this.Controls.Add(label);

                ComboBox column = new ComboBox();
                column.DropDownStyle = ComboBoxStyle.DropDownList;
                column.Location = new Point(80, posY);
                column.Size = new Size(200, 24);
                column.Name = "Column_ComboBox" + (i + 1).ToString();
                // The first key is always required; the later ones may be left as none.
                if (i > 0)
                {
                    column.Items.Add(NoneText);
                }
                foreach (string name in Names)
                {
                    column.Items.Add(name);
                }
                if (column.Items.Count > 0)
                {
                    column.SelectedIndex = 0;
                }
                this.Controls.Add(column);
                Column_ComboBoxs[i] = column;

                ComboBox order = new ComboBox();
                order.DropDownStyle = ComboBoxStyle.DropDownList;
                order.Location = new Point(290, posY);
                order.Size = new Size(110, 24);
                order.Name = "Order_ComboBox" + (i + 1).ToString();
                order.Items.Add("Ascending");
                order.Items.Add("Descending");
                order.SelectedIndex = 0;
                this.Controls.Add(order);
                Order_ComboBoxs[i] = order;
            }

            this.OK_Button = new Button();
            this.OK_Button.Location = new Point(224, 128);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(84, 28);
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);

            this.Cancel_Button = new Button();
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(316, 128);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(84, 28);
            this.Cancel_Button.Text = "Cancel";

            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);

            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(416, 170);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortDialogBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sort";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Keys left as none are dropped, and so is a column already used by a higher key, since
        /// it could never decide the order.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            SortConditions.Clear();
            List<string> used = new List<string>();
            for (int i = 0; i < KeyCount; i++)
            {
                string name = Column_ComboBoxs[i].SelectedItem as string;
                // In rows after the first, index 0 is the none entry, but in the first row index 0
                // is a real column. A null name means the drop-down had no items because the name
                // list was empty.
                if (name == null || (i > 0 && Column_ComboBoxs[i].SelectedIndex == 0))
                {
                    continue;
                }
                // Example: rows Name, Name, Frequency give two keys, Name then Frequency.
                if (used.Contains(name))
                {
                    continue;
                }
                used.Add(name);
                SortOrder order = (Order_ComboBoxs[i].SelectedIndex == 1) ? SortOrder.Descending : SortOrder.Ascending;
                SortConditions.Add(new SortRequest(name, order));
            }
            // The OK button has no DialogResult of its own, so the dialog closes only here.
            this.DialogResult = DialogResult.OK;
        }
    }
}

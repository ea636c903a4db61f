/*
 * Checklist dialog for choosing which systems of a favorites list go into an export. Every system
 * of the given FavoriteRoot is listed and checked at the start. On OK, the checked systems are
 * added to SelectedFavoritesList, a new FavoriteRoot with the same display name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public class SelectSystemsForExport : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button Ok_Button;
        private System.Windows.Forms.Button Cancel_Button;
        private System.Windows.Forms.Button SelectAll_Button;
        private System.Windows.Forms.Button ClearAll_Button;
        private System.Windows.Forms.CheckedListBox checkedListBox;

        internal FavoriteRoot SelectedFavoritesList;
        private FavoriteRoot FavoritesList;

        public SelectSystemsForExport(FavoriteRoot FavoritesList)
        {
            InitializeComponent();

            //選択リストを作る
            foreach (hpdbSystem s in FavoritesList.flSystemList)
            {
                // Items are added in flSystemList order, so a checklist index is also the index
                // into flSystemList used on OK.
                checkedListBox.Items.Add(s, true);
            }
            this.FavoritesList = FavoritesList;
            // The selection is created empty here and filled only when OK is clicked.
            SelectedFavoritesList = new FavoriteRoot(FavoritesList.DispName, "");

        }

        private void SelectSystemsForExport_Load(object sender, EventArgs e)
        {
            // With CheckOnClick on, a single click toggles an item instead of first selecting it.
            checkedListBox.CheckOnClick = true;
        }

        private void SelectAll_Button_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                checkedListBox.SetItemChecked(i, true);
            }
        }

        private void ClearAll_Button_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox.Items.Count; i++)
            {
                checkedListBox.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// The button's DialogResult of OK closes the form after this handler runs. Cancel adds
        /// nothing, so SelectedFavoritesList stays empty.
        /// </summary>
        private void Ok_Button_Click(object sender, EventArgs e)
        {
            foreach (int i in checkedListBox.CheckedIndices)
            {
                SelectedFavoritesList.flSystemList.Add(FavoritesList.flSystemList[i]);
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

        private void InitializeComponent()
        {
            this.Ok_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.SelectAll_Button = new System.Windows.Forms.Button();
            this.ClearAll_Button = new System.Windows.Forms.Button();
            this.checkedListBox = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // Ok_Button
            // 
            this.Ok_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Ok_Button.Location = new System.Drawing.Point(432, 228);
            this.Ok_Button.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Ok_Button.Name = "Ok_Button";
            this.Ok_Button.Size = new System.Drawing.Size(87, 31);
            this.Ok_Button.TabIndex = 3;
            this.Ok_Button.Text = "OK";
            this.Ok_Button.UseVisualStyleBackColor = true;
            this.Ok_Button.Click += new System.EventHandler(this.Ok_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(525, 228);
            this.Cancel_Button.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(87, 31);
            this.Cancel_Button.TabIndex = 4;
            this.Cancel_Button.Text = "Cancel";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // SelectAll_Button
            // 
            this.SelectAll_Button.Location = new System.Drawing.Point(12, 228);
            this.SelectAll_Button.Name = "SelectAll_Button";
            this.SelectAll_Button.Size = new System.Drawing.Size(87, 31);
            this.SelectAll_Button.TabIndex = 1;
            this.SelectAll_Button.Text = "Select &All";
            this.SelectAll_Button.UseVisualStyleBackColor = true;
            this.SelectAll_Button.Click += new System.EventHandler(this.SelectAll_Button_Click);
            // 
            // ClearAll_Button
            // 
            this.ClearAll_Button.Location = new System.Drawing.Point(105, 229);
            this.ClearAll_Button.Name = "ClearAll_Button";
            this.ClearAll_Button.Size = new System.Drawing.Size(87, 31);
            this.ClearAll_Button.TabIndex = 2;
            this.ClearAll_Button.Text = "Clear All";
            this.ClearAll_Button.UseVisualStyleBackColor = true;
            this.ClearAll_Button.Click += new System.EventHandler(this.ClearAll_Button_Click);
            // 
            // checkedListBox
            // 
            this.checkedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox.FormattingEnabled = true;
            this.checkedListBox.Location = new System.Drawing.Point(12, 12);
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.Size = new System.Drawing.Size(600, 208);
            this.checkedListBox.TabIndex = 0;
            // 
            // SelectSystemsForExport
            // 
            this.AcceptButton = this.Ok_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(624, 272);
            this.ControlBox = false;
            this.Controls.Add(this.checkedListBox);
            this.Controls.Add(this.ClearAll_Button);
            this.Controls.Add(this.SelectAll_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.Ok_Button);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSystemsForExport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Systems";
            this.Load += new System.EventHandler(this.SelectSystemsForExport_Load);
            this.ResumeLayout(false);
        }
    }
}

/*
 * A base tab page showing 100 quick-key check boxes (numbered 00 to 99) in a grid, plus a list
 * naming what uses the key under the pointer or focus. Subclasses fill CheckBoxItems and override
 * ListupNames. Then SetToControl creates the boxes from those items. Ticking a box writes straight
 * back to its item and marks the item's owner modified; GetFormControl copies box states to the
 * items' Value as well. The context menu sets all boxes on or off through the same change handler.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    internal class fle_GuiTabPage_QuickKeyStatus : fle_GuiTabPage
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenu_QKeyStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setAllOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_Status = new System.Windows.Forms.GroupBox();
            this.groupBox_Names = new System.Windows.Forms.GroupBox();
            this.listBox_Systems = new System.Windows.Forms.ListBox();
            this.panel1.SuspendLayout();
            this.contextMenu_QKeyStatus.SuspendLayout();
            this.groupBox_Names.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.ContextMenuStrip = this.contextMenu_QKeyStatus;
            this.panel1.Controls.Add(this.groupBox_Status);
            this.panel1.Controls.Add(this.groupBox_Names);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(550, 349);
            this.panel1.TabIndex = 0;
            // 
            // contextMenu_QKeyStatus
            // 
            this.contextMenu_QKeyStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAllOnToolStripMenuItem,
            this.setAllOffToolStripMenuItem});
            this.contextMenu_QKeyStatus.Name = "contextMenu_QKeyStatus";
            this.contextMenu_QKeyStatus.Size = new System.Drawing.Size(136, 48);
            // 
            // setAllOnToolStripMenuItem
            // 
            this.setAllOnToolStripMenuItem.Name = "setAllOnToolStripMenuItem";
            this.setAllOnToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.setAllOnToolStripMenuItem.Text = "Set All On";
            this.setAllOnToolStripMenuItem.Click += new System.EventHandler(this.setAllOnToolStripMenuItem_Click);
            // 
            // setAllOffToolStripMenuItem
            // 
            this.setAllOffToolStripMenuItem.Name = "setAllOffToolStripMenuItem";
            this.setAllOffToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.setAllOffToolStripMenuItem.Text = "Set All Off";
            this.setAllOffToolStripMenuItem.Click += new System.EventHandler(this.setAllOffToolStripMenuItem_Click);
            // 
            // groupBox_Status
            // 
            this.groupBox_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Status.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Status.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Status.Name = "groupBox_Status";
            this.groupBox_Status.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox_Status.Size = new System.Drawing.Size(550, 274);
            this.groupBox_Status.TabIndex = 8;
            this.groupBox_Status.TabStop = false;
            // 
            // groupBox_Names
            // 
            this.groupBox_Names.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Names.Controls.Add(this.listBox_Systems);
            this.groupBox_Names.Location = new System.Drawing.Point(0, 278);
            this.groupBox_Names.Name = "groupBox_Names";
            this.groupBox_Names.Size = new System.Drawing.Size(550, 80);
            this.groupBox_Names.TabIndex = 10;
            this.groupBox_Names.TabStop = false;
            // 
            // listBox_Systems
            // 
            this.listBox_Systems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Systems.FormattingEnabled = true;
            this.listBox_Systems.ItemHeight = 12;
            this.listBox_Systems.Location = new System.Drawing.Point(3, 15);
            this.listBox_Systems.Name = "listBox_Systems";
            this.listBox_Systems.Size = new System.Drawing.Size(544, 62);
            this.listBox_Systems.TabIndex = 9;
            // 
            // fle_GuiTabPage_QuickKeyStatus
            // 
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.ResumeLayout(false);
            this.contextMenu_QKeyStatus.ResumeLayout(false);
            this.groupBox_Names.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays all null until SetToControl runs; GetFormControl and both menu handlers index
        /// every entry, so they require it first.
        /// </summary>
        protected System.Windows.Forms.CheckBox[] q_keys_status = new System.Windows.Forms.CheckBox[100];
        private System.Windows.Forms.ContextMenuStrip contextMenu_QKeyStatus;
        private System.Windows.Forms.ToolStripMenuItem setAllOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAllOffToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listBox_Systems;
        private System.Windows.Forms.GroupBox groupBox_Status;
        private System.Windows.Forms.GroupBox groupBox_Names;

        /// <summary>
        /// One item per quick key, indexed by key number. The base class allocates the array, but
        /// subclasses must fill every slot.
        /// </summary>
        protected CheckBoxItem[] CheckBoxItems = new CheckBoxItem[100];
        /// <summary>
        /// The category word placed at the start of the names group heading when a box is hovered
        /// or focused.
        /// </summary>
        protected string szResourceCategory = "";

        public fle_GuiTabPage_QuickKeyStatus()
        {
            InitializeComponent();
            // panel1 is docked to fill, so adding it here makes the designer layout cover the
            // whole page.
            Controls.Add(panel1);
        }

        public override void SetToControl()
        {
            for (int i = 0; i < 100; ++i)
            {
                int i_x, i_y;

                // Ten boxes per row: i = 37 gives row 3, column 7, at (10 + 7·54, 20 + 3·24) =
                // (388, 92).
                i_y = i / 10; i_x = i - (i_y * 10);
                System.Windows.Forms.CheckBox checkbox = new System.Windows.Forms.CheckBox();
                checkbox.AutoSize = true;
                checkbox.Location = new System.Drawing.Point(10 + (i_x * 54), 20 + (i_y * 24));
                checkbox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                checkbox.Size = new System.Drawing.Size(59, 20);
                checkbox.TabIndex = i;
                // Two-digit labels ("05" for 5). checkBox_x_MouseHover parses this text back to
                // the key number, so label and index must stay in step.
                checkbox.Text = i.ToString("d02");
                checkbox.UseVisualStyleBackColor = true;

                checkbox.Tag = CheckBoxItems[i];
                // Checked is set before CheckedChanged is attached, so loading the initial state
                // does not mark the owner modified.
                checkbox.Checked = CheckBoxItems[i].Value;
                checkbox.MouseHover += new System.EventHandler(checkBox_x_MouseHover);
                // Enter reuses the hover handler, so moving focus with the keyboard also updates
                // the names list.
                checkbox.Enter += new System.EventHandler(checkBox_x_MouseHover);
                checkbox.CheckedChanged += new System.EventHandler(this.EventCheckedChanged);

                this.groupBox_Status.Controls.Add(checkbox);
                this.q_keys_status[i] = checkbox;
            }
        }

        private void EventCheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox box = sender as System.Windows.Forms.CheckBox;
            CheckBoxItem item = box.Tag as CheckBoxItem;
            // Only an actual change is written, so the owner is not marked modified when the state
            // already matches.
            if (item.Checked != box.Checked)
            {
                item.Checked = box.Checked;
                item.owner.Modified = true;
            }
        }

        public override void GetFormControl()
        {
            for (int i = 0; i < this.q_keys_status.Length; ++i)
            {
                // This compares and writes the item's Value, while the change handler above writes
                // its Checked member.
                if( CheckBoxItems[i].Value != this.q_keys_status[i].Checked )
                {
                    CheckBoxItems[i].Value = this.q_keys_status[i].Checked;
                    CheckBoxItems[i].owner.Modified = true;
                }
            }
        }

        void checkBox_x_MouseHover(object sender, EventArgs e)
        {
            System.Windows.Forms.CheckBox box = sender as System.Windows.Forms.CheckBox;
            // The key number comes from the box label, not from the array index.
            int q_key = int.Parse( box.Text );
            List<string> nameList = ListupNames(q_key);
            this.listBox_Systems.Items.Clear();
            this.listBox_Systems.Items.AddRange(nameList.ToArray());
            this.groupBox_Names.Text = szResourceCategory + " assigned to Quick key " + q_key.ToString() + ": ";
        }

        /// <summary>
        /// The base page has nothing to list, so hovering shows an empty list unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual List<string> ListupNames(int q_key)
        {
            List<string> nameList = new List<string>();
            return nameList;
        }

        public void SetGroupTitle( string message )
        {
           this.groupBox_Status.Text = message;
        }

        private void setAllOnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each box whose state actually changes fires EventCheckedChanged, which updates its
            // item and marks the owner modified.
            foreach( System.Windows.Forms.CheckBox wk in q_keys_status )
            {
                wk.Checked = true;
            }
        }

        private void setAllOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.CheckBox wk in q_keys_status)
            {
                wk.Checked = false;
            }
        }

    }
}

using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    partial class GuiDcvryGridPanel<TParent, TChildren>
    {
        private System.ComponentModel.IContainer components;
        private DataGridView dataGrid;
        private ToolStrip toolbar;
        private ToolStripButton dcvryAppend_Button;
        private ToolStripButton dcvryRmove_Button;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton dcvryUp_Button;
        private ToolStripButton dcvryDwon_Button;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton dcvrySort_Button;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGrid = new DataGridView();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.pasteToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolbar = new ToolStrip();
            this.dcvryAppend_Button = new ToolStripButton();
            this.dcvryRmove_Button = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.dcvryUp_Button = new ToolStripButton();
            this.dcvryDwon_Button = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.dcvrySort_Button = new ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.ContextMenuStrip = this.contextMenu;
            this.dataGrid.Dock = DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 25);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowTemplate.Height = 21;
            this.dataGrid.Size = new System.Drawing.Size(331, 324);
            this.dataGrid.TabIndex = 2;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenu.Name = "dcvy_ContextMenu";
            this.contextMenu.Size = new System.Drawing.Size(178, 92);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.D;
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolbar
            // 
            this.toolbar.Items.AddRange(new ToolStripItem[] {
            this.dcvryAppend_Button,
            this.dcvryRmove_Button,
            this.toolStripSeparator1,
            this.dcvryUp_Button,
            this.dcvryDwon_Button,
            this.toolStripSeparator2,
            this.dcvrySort_Button});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(331, 25);
            this.toolbar.TabIndex = 1;
            this.toolbar.Text = "toolStrip1";
            // 
            // dcvryAppend_Button
            // 
            this.dcvryAppend_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dcvryAppend_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.GreenPlus;
            this.dcvryAppend_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryAppend_Button.Name = "dcvryAppend_Button";
            this.dcvryAppend_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryAppend_Button.Text = "Append";
            this.dcvryAppend_Button.Click += new System.EventHandler(this.Append_Buttun_Click);
            // 
            // dcvryRmove_Button
            // 
            this.dcvryRmove_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dcvryRmove_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.delete;
            this.dcvryRmove_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryRmove_Button.Name = "dcvryRmove_Button";
            this.dcvryRmove_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryRmove_Button.Text = "Remove";
            this.dcvryRmove_Button.Click += new System.EventHandler(this.Remove_Buttun_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // dcvryUp_Button
            // 
            this.dcvryUp_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dcvryUp_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.ArrowUpGreen;
            this.dcvryUp_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryUp_Button.Name = "dcvryUp_Button";
            this.dcvryUp_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryUp_Button.Text = "Up";
            this.dcvryUp_Button.Click += new System.EventHandler(this.Up_Buttun_Click);
            // 
            // dcvryDwon_Button
            // 
            this.dcvryDwon_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dcvryDwon_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.ArrowDownGreen;
            this.dcvryDwon_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvryDwon_Button.Name = "dcvryDwon_Button";
            this.dcvryDwon_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvryDwon_Button.Text = "Down";
            this.dcvryDwon_Button.Click += new System.EventHandler(this.Down_Buttun_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // dcvrySort_Button
            // 
            this.dcvrySort_Button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.dcvrySort_Button.Image = global::HomePatrol_Sentinel.Properties.Resources.SortHS;
            this.dcvrySort_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dcvrySort_Button.Name = "dcvrySort_Button";
            this.dcvrySort_Button.Size = new System.Drawing.Size(23, 22);
            this.dcvrySort_Button.Text = "Sort";
            this.dcvrySort_Button.Click += new System.EventHandler(this.Sort_Button_Click);
            // 
            // Grid_Panel
            // 
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.toolbar);
            this.Dock = DockStyle.Fill;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Grid_Panel";
            this.Size = new System.Drawing.Size(331, 349);
            this.TabIndex = 1;
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

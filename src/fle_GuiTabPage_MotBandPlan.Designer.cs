using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    partial class fle_GuiTabPage_MotBandPlan<TParent, TChildren>
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private SplitContainer splitContainer1;
        private ComboBox combobox1;
        private DataGridView dataGrid;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextMenuAllSelect;
        private ToolStripMenuItem contextMenuCopy;
        private ToolStripMenuItem contextMenuPaste;
        private ToolStripMenuItem contextMenuDelete;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.combobox1 = new ComboBox();
            this.splitContainer1 = new SplitContainer();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.contextMenuAllSelect = new ToolStripMenuItem();
            this.contextMenuCopy = new ToolStripMenuItem();
            this.contextMenuPaste = new ToolStripMenuItem();
            this.contextMenuDelete = new ToolStripMenuItem();
            this.dataGrid = new DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Band Type";
            // 
            // combobox1
            // 
            this.combobox1.Location = new System.Drawing.Point(103, 20);
            this.combobox1.Name = "combobox1";
            this.combobox1.Size = new System.Drawing.Size(131, 24);
            this.combobox1.TabIndex = 3;
            this.combobox1.SelectedIndexChanged += new System.EventHandler(this.combobox1_SelectedIndexChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.combobox1);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel2.ContextMenuStrip = this.contextMenu;
            this.splitContainer1.Panel2.Controls.Add(this.dataGrid);
            this.splitContainer1.Size = new System.Drawing.Size(527, 244);
            this.splitContainer1.SplitterDistance = 56;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.TabStop = false;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
            this.contextMenuAllSelect,
            this.contextMenuCopy,
            this.contextMenuPaste,
            this.contextMenuDelete});
            this.contextMenu.Name = "contextMenuStrip1";
            this.contextMenu.Size = new System.Drawing.Size(178, 92);
            // 
            // contextMenuAllSelect
            // 
            this.contextMenuAllSelect.Name = "contextMenuAllSelect";
            this.contextMenuAllSelect.ShortcutKeys = Keys.Control | Keys.A;
            this.contextMenuAllSelect.Size = new System.Drawing.Size(177, 22);
            this.contextMenuAllSelect.Text = "Select &All";
            this.contextMenuAllSelect.Click += new System.EventHandler(this.contextMenuAllSelect_Click);
            // 
            // contextMenuCopy
            // 
            this.contextMenuCopy.Name = "contextMenuCopy";
            this.contextMenuCopy.ShortcutKeys = Keys.Control | Keys.C;
            this.contextMenuCopy.Size = new System.Drawing.Size(177, 22);
            this.contextMenuCopy.Text = "&Copy";
            this.contextMenuCopy.Click += new System.EventHandler(this.contextMenuCopy_Click);
            // 
            // contextMenuPaste
            // 
            this.contextMenuPaste.Name = "contextMenuPaste";
            this.contextMenuPaste.ShortcutKeys = Keys.Control | Keys.V;
            this.contextMenuPaste.Size = new System.Drawing.Size(177, 22);
            this.contextMenuPaste.Text = "&Paste";
            this.contextMenuPaste.Click += new System.EventHandler(this.contextMenuPaste_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Enabled = false;
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.ShortcutKeys = Keys.Control | Keys.Delete;
            this.contextMenuDelete.Size = new System.Drawing.Size(177, 22);
            this.contextMenuDelete.Text = "&Delete";
            this.contextMenuDelete.Visible = false;
            // 
            // dataGrid
            // 
            this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Dock = DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowTemplate.Height = 21;
            this.dataGrid.Size = new System.Drawing.Size(527, 184);
            this.dataGrid.TabIndex = 4;
            this.dataGrid.CellValidated += new DataGridViewCellEventHandler(this.dataGrid_CellValidated);
            // 
            // fle_GuiTabPage_MotBandPlan
            // 
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Size = new System.Drawing.Size(527, 244);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

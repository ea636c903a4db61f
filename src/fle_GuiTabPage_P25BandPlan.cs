/*
 * Hosts a grid tab page for editing a trunk site's P25 band plan. The constructor makes sure the
 * site has a plan, SetToControl binds the plan's bandplans list to the grid through fleGridView,
 * and GetFormControl drops the plan again when no row holds a nonzero base frequency. Copy, paste
 * and select-all run from a context menu. A cell-validated handler refills a row with defaults
 * when its base frequency is set to zero.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
	internal class fle_GuiTabPage_P25BandPlan<TParent> : fle_GuiTabPage where TParent : SntlDB_Node, new()
	{
		hpdbSite TrunkSite;
		fleGridView<hpdbSite, hpdbBpP25_element> fleGrid;
		System.Windows.Forms.DataGridView dataGrid;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem contextMenuAllSelect;
		private System.Windows.Forms.ToolStripMenuItem contextMenuCopy;
		private System.Windows.Forms.ToolStripMenuItem contextMenuPaste;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDelete;
        private System.ComponentModel.IContainer components;

		public fle_GuiTabPage_P25BandPlan(TParent Parent)
			: base()
		{
			// The parent node is used as an hpdbSite, and every later step relies on it being one.
			this.TrunkSite = (object)Parent as hpdbSite;
			// A plan is created on demand so the grid always has a list to bind, and
			// GetFormControl removes it again if it stays empty.
			if (this.TrunkSite.P25BandPlan == null)
			{
				this.TrunkSite.P25BandPlan = new hpdbBandPlan_P25(this.TrunkSite);
			}

			InitializeComponent();

			Controls.Add(this.dataGrid);
		} // public fle_GuiTabPage_P25BandPlan(TParent Parent)

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataGrid = new System.Windows.Forms.DataGridView();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuAllSelect = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrid.ContextMenuStrip = this.contextMenu;
			this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGrid.Location = new System.Drawing.Point(3, 29);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.RowTemplate.Height = 21;
			this.dataGrid.Size = new System.Drawing.Size(240, 150);
			this.dataGrid.TabIndex = 0;
			this.dataGrid.CellValidated += new DataGridViewCellEventHandler(this.dataGrid_CellValidated);
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
			this.contextMenuAllSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.contextMenuAllSelect.Size = new System.Drawing.Size(177, 22);
			this.contextMenuAllSelect.Text = "Select &All";
			this.contextMenuAllSelect.Click += new System.EventHandler(this.contextMenuAllSelect_Click);
			// 
			// contextMenuCopy
			// 
			this.contextMenuCopy.Name = "contextMenuCopy";
			this.contextMenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.contextMenuCopy.Size = new System.Drawing.Size(177, 22);
			this.contextMenuCopy.Text = "&Copy";
			this.contextMenuCopy.Click += new System.EventHandler(this.contextMenuCopy_Click);
			// 
			// contextMenuPaste
			// 
			this.contextMenuPaste.Name = "contextMenuPaste";
			this.contextMenuPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.contextMenuPaste.Size = new System.Drawing.Size(177, 22);
			this.contextMenuPaste.Text = "&Paste";
			this.contextMenuPaste.Click += new System.EventHandler(this.contextMenuPaste_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Enabled = false;
            this.contextMenuDelete.Name = "contextMenuDelete";
            this.contextMenuDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.Space))));
            this.contextMenuDelete.Size = new System.Drawing.Size(177, 22);
            this.contextMenuDelete.Text = "&Delete";
            this.contextMenuDelete.Visible = false;
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		} // private void InitializeComponent()

		public override void SetToControl()
		{
			// A new grid wrapper is built on each call and bound directly to the site's bandplans
			// list, so grid edits write into the model; Refresh needs this call to have run first.
			this.fleGrid = new fleGridView<hpdbSite, hpdbBpP25_element>(
				this.dataGrid, null, this.TrunkSite, this.TrunkSite.P25BandPlan.bandplans, false);
			this.fleGrid.SetToControl();
		} // public override void SetToControl()

		public override void GetFormControl()
		{
            bool b = false;
            // Example: if every row has BaseFrequency 0, b stays false and the site's plan is set
            // to null, so an unused plan is not kept.
            foreach (hpdbBpP25_element item in this.TrunkSite.P25BandPlan.bandplans)
            {
                if (item.BaseFrequency.Value != 0)
                {
                    b = true;
                    break;
                }
            }

            if (b == false)
            {
                this.TrunkSite.P25BandPlan = null;
            }
		} // public override void GetFormControl()

		public override void Refresh()
		{
			base.Refresh();
			this.fleGrid.Refresh();
		} // public override void Refresh()

		private void contextMenuAllSelect_Click(object sender, EventArgs e)
		{
			// EndEdit commits a cell that is still being edited, so the selection includes its
			// value.
			dataGrid.EndEdit();
			dataGrid.SelectAll();
		} // private void contextMenuAllSelect_Click(object sender, EventArgs e)

		private void contextMenuCopy_Click(object sender, EventArgs e)
		{
			try
			{
				dataGrid.EndEdit();
	            // GetClipboardContent returns null when no cell is selected; throwing here sends
	            // that case to the copy-failure message below.
	            if (dataGrid.GetClipboardContent() == null)
	            {
		            throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
				}
				Clipboard.SetDataObject(dataGrid.GetClipboardContent());
			}
			catch(Exception ex)
			{
				SentinelMessage.Show(SntlMsgId.FailureCopy, ex.Message);
        	}
		} // private void contextMenuCopy_Click(object sender, EventArgs e)

		private void contextMenuPaste_Click(object sender, EventArgs e)
		{
			try
			{
				// Parsing and placing the pasted text is left to fleGrid, and any exception it
				// raises is shown as a paste failure.
				fleGrid.Paste(Clipboard.GetText());
			}
			catch(Exception ex)
			{
				SentinelMessage.Show(SntlMsgId.FailurePaste, ex.Message);
			}
		} // private void contextMenuPaste_Click(object sender, EventArgs e)

        private void dataGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            FrequencyItem fi = dgv.CurrentCell == null ? null : dgv.CurrentCell.Tag as FrequencyItem;
			try
			{
                // Select Column Index < 0.
                if (e.ColumnIndex < 0) { return; }
                // Selected Cell == NULL, or Cell Data == NULL.
                if (dgv.CurrentCell == null || dgv.CurrentCell.Tag == null || fi == null) { return; }

                // Select NonActive Line
                if (fi.IsActive() == false)
				{
					return;
				}

                // Selected BaseFrequency Column and Value = "0"
                if (e.ColumnIndex == 0 && fi.Value == 0)
                {
                    // A fresh element supplies the default values. Column i of the row is taken to
                    // match EditorItems[i], and column 0 is skipped because it holds the zero just
                    // entered.
                    hpdbBpP25_element bp = new hpdbBpP25_element(this.TrunkSite);
                    ItemClass[] items = bp.EditorItems;
                    for (int i = 1; i < items.Length; i++)
                    {
                        dgv.Rows[e.RowIndex].Cells[i].Value = items[i].ToString();
                    }
                }
			}
			catch(Exception)
			{
			}

        }
	} // internal class fle_GuiTabPage_P25BandPlan<TParent> : fle_GuiTabPage where TParent : SntlDB_Node, new()
} // namespace HomePatrol_Sentinel

/*
 * A panel hosting a DataGridView that edits a parent node's list of child nodes through a
 * GuiFixedGridView, which does the loading, saving, selection, paste and row deletion.
 * SetToControl and GetFormControl forward to that view, so callers fill the grid from the model
 * and write edits back through those two calls. A context menu adds Select All, Copy and Paste
 * with Ctrl shortcuts, plus an optional preset-search entry. Paste trims the grid back to
 * MaxSubItems rows whenever it grows past that limit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Grid class for Mix (use in tabBandPlan and tabBandPlanMotTrunk)
    /// </summary>
    public class GuiGridPanel<TParent, TChildren> : GuiGridPanelBase
        where TParent : SntlDB_Node, new()
        where TChildren : SntlDB_Node, new()
    {
        #region Control

        private DataGridView dataGrid;
        private TParent ParentNode;
        private ContextMenuStrip contextMenu;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private List<TChildren> Items;
        /// <summary>
        /// Upper bound on grid rows after a paste. Rows beyond it are deleted from the bottom.
        /// </summary>
        private int MaxSubItems;
        private ToolStripMenuItem PresetToolStripMenuItem;
        /// <summary>
        /// Created in the constructor over dataGrid, ParentNode and Items. Most menu actions go
        /// through it.
        /// </summary>
        private GuiFixedGridView<TParent, TChildren> guiDataGrid;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuiGridPanel(TParent Parent, List<TChildren> itmes, int MaxSubItems)
            : this(Parent, itmes, MaxSubItems, false)
        {
        }
        /// <summary>
        /// InitializeComponent must run first, because the lines after it read dataGrid and
        /// contextMenu. The preset entry is visible only when bEnablePreset is true, and the
        /// three-argument constructor passes false.
        /// </summary>
        public GuiGridPanel(TParent Parent, List<TChildren> itmes, int MaxSubItems, bool bEnablePreset)
        {
            InitializeComponent();

            this.ParentNode = Parent;
            this.Items = itmes;
            this.MaxSubItems = MaxSubItems;

            this.guiDataGrid = new GuiFixedGridView<TParent, TChildren>(dataGrid, ParentNode, Items, false); 

            // The preset entry is found by its designer Name string. If that name changes in
            // InitializeComponent, the entry keeps its default visibility.
            for (int i = 0; i < this.contextMenu.Items.Count; i++)
            {
                if (this.contextMenu.Items[i].Name == "PresetToolStripMenuItem")
                {
                    this.contextMenu.Items[i].Visible = bEnablePreset;
                }
            }
        }

        #endregion
        #region GuiGridPanelBase method

        /// <summary>
        /// 親ノードからコントロールを表示します。
        /// </summary>
        public override void SetToControl()
        {
            this.guiDataGrid.SetToControl();
        }

        /// <summary>
        /// コントロールのデータを保存します。
        /// </summary>
        public override void GetFormControl()
        {
            this.guiDataGrid.GetFormControl();
        }

        /// <summary>
        /// 編集モードを解除します。
        /// </summary>
        public override void EndEdit()
        {
            this.dataGrid.EndEdit();
        }

        #endregion

        /// <summary>
        /// Swaps in a caller-supplied menu and stores this grid in its Tag, so handlers of that
        /// menu can reach the grid.
        /// </summary>
        public void OverrideContextMenu(ContextMenuStrip ContextMenuStrip)
        {
            this.dataGrid.ContextMenuStrip = ContextMenuStrip;
            ContextMenuStrip.Tag = this.dataGrid;
        }


        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.guiDataGrid.SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // このinstanceの参照
            try
            {
                DataGridView obj = this.dataGrid;
                // Commits any cell being edited so the copied content includes it.
                obj.EndEdit();

                // クリップボードに何もない場合は、
                // GetClipboardContentはnullを返す
                if (obj.GetClipboardContent() == null)
                {
                    // With nothing selected, this throws so the catch below reports the copy
                    // failure with the no-selection message.
                    throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
                }

                Clipboard.SetDataObject(
                obj.GetClipboardContent());
                // try end
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureCopy, ex.Message);
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // paste
            try
            {
                // Paste errors are reported here, but the limit check below still runs afterwards.
                this.guiDataGrid.Paste(Clipboard.GetText());
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, ex.Message);
            }
            // Check OverLimit of Max SubItems
            try
            {
                DataGridView dv = this.dataGrid;

                // For example, with MaxSubItems 10 and 13 rows, the loop deletes indexes 12, 11
                // and 10, leaving 10 rows.
                if (dv.Rows.Count > MaxSubItems)
                {
                    // A temporary child instance only supplies the Title shown in the over-limit
                    // message.
                    TChildren child = new TChildren();
                    string title = "( Max "
                                 + child.Title
                                 + " are "
                                 + MaxSubItems.ToString()
                                 + ". )";
                    SentinelMessage.Show(SntlMsgId.OverLimit, title);

                    // Deletes from the last row upward, so the indexes still to be deleted are not
                    // shifted by earlier removals.
                    for (int i = dv.Rows.Count; i > MaxSubItems; i--)
                    {
                        this.guiDataGrid.Delete(i - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, ex.Message);
            }
        }

        private void presetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DlgCustomSearch dlg = new DlgCustomSearch();
                // The dialog works on the view's grid directly. On OK, GetFormControl saves those
                // changes back to the model.
                dlg.grid = this.guiDataGrid.grid;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.GetFormControl();
                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        /// <summary>
        /// Builds the grid, docked to fill the panel, and the four-entry context menu with its
        /// shortcut keys and click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PresetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.ContextMenuStrip = this.contextMenu;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowTemplate.Height = 21;
            this.dataGrid.Size = new System.Drawing.Size(331, 349);
            this.dataGrid.TabIndex = 2;
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.PresetToolStripMenuItem});
            this.contextMenu.Name = "dcvy_ContextMenu";
            this.contextMenu.Size = new System.Drawing.Size(178, 92);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = (System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // PresetToolStripMenuItem
            // 
            this.PresetToolStripMenuItem.Name = "PresetToolStripMenuItem";
            this.PresetToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.PresetToolStripMenuItem.Text = "Set Preset Search Setting";
            this.PresetToolStripMenuItem.Click += new System.EventHandler(this.presetToolStripMenuItem_Click);
            // 
            // Grid_Panel
            // 
            this.Controls.Add(this.dataGrid);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Grid_Panel";
            this.Size = new System.Drawing.Size(331, 349);
            this.TabIndex = 1;
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

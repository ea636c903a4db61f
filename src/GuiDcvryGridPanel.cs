/*
 * A docked panel that edits the child nodes of one parent node in a grid. It offers a toolbar for
 * append, remove, move up, move down and sort, and a context menu for select all, copy, paste and
 * delete. The constructor joins the designer-built DataGridView, the parent and the list into a
 * fleGridView, which does the row work. Most handlers forward to that view and turn any exception
 * into a SentinelMessage. SetToControl and GetFormControl pass through to the view. The row cap
 * MaxSubItems is enforced here: Append refuses to add past it, and Paste trims the rows above it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class GuiDcvryGridPanel<TParent, TChildren> : Panel where TParent : SntlDB_Node, new()
        where TChildren : SntlDB_Node, new()
    {
        private TParent ParentNode;
        private List<TChildren> Items;
        /// <summary>
        /// Upper bound on rows. It is checked against dataGrid.Rows.Count, not against Items.Count.
        /// </summary>
        private int MaxSubItems;
        private fleGridView<TParent, TChildren> guiDataGrid;
        public GuiDcvryGridPanel(TParent Parent, List<TChildren> itmes, int MaxSubItems)
        {
            InitializeComponent();
            this.ParentNode = Parent;
            this.Items = itmes;
            this.MaxSubItems = MaxSubItems;
            // This runs after InitializeComponent because dataGrid is only created there; built
            // earlier, the view would receive a null grid.
            this.guiDataGrid = new fleGridView<TParent, TChildren>(this.dataGrid, null, this.ParentNode, this.Items, true);
        }
        public void SetToControl()
        {
            this.guiDataGrid.SetToControl();
        }
        public void GetFormControl()
        {
            this.guiDataGrid.GetFormControl();
        }

        private void Append_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGrid = this.dataGrid;
                // The new child is created before the limit check so its Title can go into the
                // over-limit message. It is made a favorites entry of the parent, as Paste does.
                TChildren append = new TChildren();
                append = append.CreateFavorites(this.ParentNode) as TChildren;
                // This is a strict check on the current row count. With MaxSubItems 3, a grid of 2
                // rows accepts one more row, and a grid of 3 rows shows OverLimit instead.
                if (dataGrid.Rows.Count < this.MaxSubItems)
                {
                    this.guiDataGrid.Append(append, true);
                }
                else
                {
                    string ItemMax = "( Max " + append.Title + " are " + this.MaxSubItems.ToString() + " )";
                    SentinelMessage.Show(SntlMsgId.OverLimit, ItemMax);
                }
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailureAppend, excp.Message);
            }
        }
        private void Remove_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                this.guiDataGrid.Delete();
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailureRemove, excp.Message);
            }
        }
        private void Up_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                this.guiDataGrid.SlideUp();                
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, excp.Message);
            }
        }
        private void Down_Buttun_Click(object sender, EventArgs e)
        {
            try
            {
                this.guiDataGrid.SlideDown();
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, excp.Message);
            }
        }

        /// <summary>
        /// Sorting is not wrapped in try/catch like the other handlers. Cancelling the dialog
        /// leaves the grid unchanged.
        /// </summary>
        private void Sort_Button_Click(object sender, EventArgs e)
        {
            List<string> names = new List<string>();
            foreach (DataGridViewColumn col in this.dataGrid.Columns) { names.Add(col.HeaderText); }
            SortDialogBox sortDialog = new SortDialogBox(names);
            DialogResult result = sortDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                List<SortRequest> sortConditions = sortDialog.SortConditions;
                foreach (SortRequest sc in sortConditions)
                {
                    // Each request resolves its column against this grid's columns before
                    // CustomComparer is built from the list.
                    sc.SetupColumnIndex(this.dataGrid);
                }

                this.dataGrid.Sort(new CustomComparer(sortConditions));
                // The view is refreshed only after the grid rows have been reordered.
                this.guiDataGrid.Refresh();
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.guiDataGrid.SelectAll();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dataGrid = (DataGridView)this.dataGrid;
                // EndEdit commits a cell that is still being edited, so its new value is part of
                // the copied content.
                dataGrid.EndEdit();
                // A null result, as when no cells are selected, becomes an ApplicationException
                // and is reported by the catch below as FailureCopy.
                if (dataGrid.GetClipboardContent() == null)
                    throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
                Clipboard.SetDataObject(dataGrid.GetClipboardContent());
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailureCopy, excp.Message);
            }
        }


        /// <summary>
        /// Pasting and trimming sit in separate try blocks, so the row cap is still enforced if
        /// Paste throws partway through.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.guiDataGrid.Paste(Clipboard.GetText());
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, excp.Message);
            }

            try
            {
                DataGridView dataGrid = this.dataGrid;
                if (dataGrid.Rows.Count > this.MaxSubItems)
                {
                    // A fresh child is built only to read its Title for the message.
                    TChildren ms = new TChildren();
                    string ItemMax = "( Max " + ms.Title + " are " + this.MaxSubItems.ToString() + ". )";
                    SentinelMessage.Show(SntlMsgId.OverLimit, ItemMax);
                    // Rows are deleted from the end. With MaxSubItems 5 and 8 rows after pasting,
                    // i runs 8, 7, 6 and deletes indexes 7, 6, 5, which leaves 5 rows.
                    for (int i = dataGrid.Rows.Count; i > this.MaxSubItems; i--)
                    {
                        this.guiDataGrid.Delete(i - 1);
                    }
                }
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, excp.Message);
            }
        }

        /// <summary>
        /// This does the same as the toolbar Remove button and reports errors the same way.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.guiDataGrid.Delete();
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailureRemove, excp.Message);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Shows the children of a parent node, one row per child and one column per GUI item of the
    /// children. Each cell's Tag is its item, which ListViewItemComparer sorts by; an inactive
    /// item shows an empty cell.
    /// </summary>
    public class GuiListView<TParent, TChildren> : GuiListView
        where TParent : SntlDB_Node
        where TChildren : SntlDB_Node
    {
        private TParent parent;
        private List<TChildren> items;

        public GuiListView(ListView control, TParent parent, List<TChildren> children)
            : base(control)
        {
            this.parent = parent;
            this.items = children;
        }

        public override void SetToControl()
        {
            // Clear drops the columns too, so the headers are rebuilt before any rows go in.
            control.Clear();
            control.View = View.Details;
            control.AllowColumnReorder = true;
            control.CheckBoxes = false;
            control.FullRowSelect = true;
            control.GridLines = false;
            control.HideSelection = false;

            control.BeginUpdate();
            AddHeaders();
            AddItems();
            control.EndUpdate();
        }

        public override void Refresh()
        {
            control.BeginUpdate();

            foreach (ListViewItem row in control.Items)
            {
                SntlDB_Node node = row.Tag as SntlDB_Node;
                if (node == null) continue;

                ItemClass[] GuiItems = node.GuiItems;
                for (int c = 0; c < GuiItems.Length && c < row.SubItems.Count; c++)
                {
                    string sz = GetCellText(GuiItems[c]);
                    // Text is only set when it differs, which avoids needless repaints.
                    if (row.SubItems[c].Text != sz) row.SubItems[c].Text = sz;
                    row.SubItems[c].Tag = GuiItems[c];
                }
            }

            control.EndUpdate();
        }

        public override void Renewal()
        {
            control.BeginUpdate();

            control.Items.Clear();
            // A list that was empty has no columns yet; its first child supplies them.
            if (control.Columns.Count == 0) AddHeaders();
            AddItems();

            control.EndUpdate();
        }

        /// <summary>
        /// Column titles and widths come from the first child's GUI items, so an empty list has
        /// no columns. GetWidth counts characters; ten pixels per character gives the width.
        /// </summary>
        private void AddHeaders()
        {
            if (items == null || items.Count == 0) return;

            ItemClass[] GuiItems = items[0].GuiItems;
            if (GuiItems == null) return;
            for (int i = 0; i < GuiItems.Length; i++)
            {
                string title = GuiItems[i].Title ?? "";
                int width = Math.Max(GuiItems[i].GetWidth(), title.Length) * 10;
                control.Columns.Add(title, width);
            }
        }

        private void AddItems()
        {
            // Under Mono a second click on a row whose edit is cancelled ends the program, so only
            // lists of renamable children are editable.
            control.LabelEdit = items != null && items.Exists(child => child.EnableRnameChannel);
            if (items == null) return;

            List<ListViewItem> rows = new List<ListViewItem>();
            foreach (TChildren child in items)
            {
                rows.Add(CreateRow(child));
            }
            control.Items.AddRange(rows.ToArray());
        }

        /// <summary>
        /// The first GUI item becomes the row text and the rest become subitems. Rows of children
        /// with fewer items than there are columns are padded with empty cells, so every column
        /// can be sorted.
        /// </summary>
        private ListViewItem CreateRow(TChildren child)
        {
            ItemClass[] GuiItems = child.GuiItems;
            if (GuiItems == null) GuiItems = new ItemClass[0];

            ListViewItem row = new ListViewItem(GuiItems.Length > 0 ? GetCellText(GuiItems[0]) : child.ToString());
            if (GuiItems.Length > 0) row.SubItems[0].Tag = GuiItems[0];
            for (int j = 1; j < GuiItems.Length; j++)
            {
                ListViewItem.ListViewSubItem cell = row.SubItems.Add(GetCellText(GuiItems[j]));
                cell.Tag = GuiItems[j];
            }
            while (row.SubItems.Count < control.Columns.Count)
            {
                row.SubItems.Add("");
            }
            row.Tag = child;
            return row;
        }

        private static string GetCellText(ItemClass item)
        {
            return item.IsActive() ? item.ToString() : "";
        }
    }
}

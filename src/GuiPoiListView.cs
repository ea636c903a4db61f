/*
 * Shows points of interest in an editable details ListView, with one column per GuiItems entry and
 * one row per item. The row that matches the current point is drawn blue. The column layout comes
 * from a blank pf_Poi made in the constructor. SetToControl rebuilds columns and rows, Renewal
 * rebuilds only the rows, and Refresh rewrites every cell from the object stored in each row's
 * Tag. All three recolor rows through SetRowColor, which reads cells 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace HomePatrol_Sentinel
{
    public class GuiPoiListView
    {
        private ListView control;
        /// <summary>
        /// Column template taken from a pf_Poi built with no node; only its titles and widths are
        /// used.
        /// </summary>
        private ItemClass[] GuiItems;
        private List<pf_Poi> items;

        public GuiPoiListView(ListView control, List<pf_Poi> items)
        {
            this.control = control;
            this.items = items;
            {
                pf_Poi temp = new pf_Poi(null);
                GuiItems = temp.GuiItems;
            }
        }

        public void SetToControl(pf_Poi Current)
        {
            control.Clear();
            control.View = View.Details;
            control.LabelEdit = true;
            control.AllowColumnReorder = true;
            control.CheckBoxes = false;
            control.FullRowSelect = true;
            control.GridLines = false;

            control.BeginUpdate();

            // Add Headers
            for (int i = 0; i < GuiItems.Length; i++)
            {
                int width = GuiItems[i].GetWidth() * 10;
                control.Columns.Add(GuiItems[i].Title, width);
            }

            // Add Items
            for (int i = 0; i < items.Count; i++)
            {
                // This local shadows the items field: this.items is the pf_Poi list, while items
                // holds the current row's cells. Cell 0 becomes the row text and the rest become
                // sub-items, so the cell order matches the header loop.
                ItemClass[] items = this.items[i].GuiItems;

                ListViewItem lvi = new ListViewItem(items[0].ToString());
                for (int j = 1; j < items.Length; j++)
                {
                    lvi.SubItems.Add(items[j].ToString());
                }
                lvi.Tag = this.items[i];
                SetRowColor(lvi, Current);
                control.Items.Add(lvi);
            }

            control.EndUpdate();
        }
        public void Refresh(pf_Poi Current)
        {
            control.BeginUpdate();

            for (int r=0; r<control.Items.Count; r++)
            {
                ListViewItem item = control.Items[r];

                // Data is read back through the Tag set when the row was built, so edits made to
                // the objects show up. Cell c, including cell 0 (the row text), gets GuiItems
                // entry c.
                SntlDB_Node node = item.Tag as SntlDB_Node;
                ItemClass[] items = node.GuiItems;

                for (int c = 0; c < items.Length; c++)
                {
                    item.SubItems[c].Text = items[c].ToString();
                }
                SetRowColor(item, Current);
            }
            control.EndUpdate();
        }

        /// <summary>
        /// Unlike SetToControl this leaves the columns in place, so it suits a list whose items
        /// were added, removed or reordered while the GuiItems layout stayed the same.
        /// </summary>
        public void Renewal(pf_Poi Current)
        {
            control.BeginUpdate();

            control.Items.Clear();

            // Add Items
            for (int i = 0; i < items.Count; i++)
            {
                ItemClass[] items = this.items[i].GuiItems;

                ListViewItem lvi = new ListViewItem(items[0].ToString());
                for (int j = 1; j < items.Length; j++)
                {
                    lvi.SubItems.Add(items[j].ToString());
                }
                lvi.Tag = this.items[i];
                SetRowColor(lvi, Current);
                control.Items.Add(lvi);
            }

            control.EndUpdate();
        }

        /// <summary>
        /// A row is highlighted when its cells 1, 2 and 3 equal Current's Latitude, Longitude and
        /// Range as text, so the match relies on those cell positions and on both sides formatting
        /// alike. Any other row gets Color.Empty, which falls back to the list's own color.
        /// </summary>
        private void SetRowColor(ListViewItem item, pf_Poi Current)
        {
            string lat = item.SubItems[1].Text;
            string lon = item.SubItems[2].Text;
            string gap = item.SubItems[3].Text;
            if (lat == Current.Latitude.ToString()
                && lon == Current.Longitude.ToString()
                && gap == Current.Range.ToString()
                )
            {
                item.ForeColor = Color.Blue;
            } else
            {
                item.ForeColor = Color.Empty;
            }
        }

    }
}

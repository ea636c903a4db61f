/*
 * Fills a WinForms ListView in details view with one row per favorites list and later updates two
 * of its cells in place. SetToControl builds the columns from a sample item's titles and widths,
 * then adds one row per list entry and keeps that entry in the row's Tag. Refresh assumes the rows
 * still line up with the list by index and rewrites only the monitor and download cells.
 * SetToControl has to run before Refresh so that the rows exist.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace HomePatrol_Sentinel
{
    public class GuiFListListView
    {
        private ListView control;
        private List<pf_FaveList> items;

        public GuiFListListView(ListView control, List<pf_FaveList> items)
        {
            this.control = control;
            this.items = items;
        }

        public void SetToControl()
        {
            control.Clear();
            control.View = View.Details;
            control.LabelEdit = false;
            control.AllowColumnReorder = true;
            control.CheckBoxes = false;
            control.FullRowSelect = true;
            control.GridLines = false;

            control.BeginUpdate();


            // Add Headers
               {
                // A throwaway instance built with no node supplies the column titles and widths.
                // The width in characters is multiplied by 10 to get pixels, except for the
                // location column, which uses 5.
                pf_FaveList sample = new pf_FaveList(null as SntlDB_Node);
                control.Columns.Add(sample.UserName.Title, sample.UserName.GetWidth() * 10);
                control.Columns.Add(sample.flMonitor.Title, sample.flMonitor.GetWidth() * 10);
                control.Columns.Add(sample.DL_FList.Title, sample.DL_FList.GetWidth() * 10);
                control.Columns.Add(sample.QuickKey.Title, sample.QuickKey.GetWidth() * 10);
                control.Columns.Add(sample.NumberTag.Title, sample.NumberTag.GetWidth() * 10);
                control.Columns.Add(sample.LocCtrl.Title, sample.LocCtrl.GetWidth() * 5);
                control.Columns.Add("File Size", 80, HorizontalAlignment.Right);
            }
            Font fontNormal = control.Font;
            Color backColor = control.BackColor;

            // Add Items
            for (int i = 0; i < items.Count; i++)
            {

                ListViewItem lvi = new ListViewItem(items[i].UserName.ToGuiString());

                // Turning off the item style lets each cell keep its own colors, so the last four
                // cells are drawn gray while the first three use the list's defaults.
                lvi.UseItemStyleForSubItems = false;
                lvi.SubItems.Add(items[i].flMonitor.ToString());
                lvi.SubItems.Add(items[i].DL_FList.ToString());
                lvi.SubItems.Add(items[i].QuickKey.ToString(), Color.Gray, backColor, fontNormal);
                lvi.SubItems.Add(items[i].NumberTag.ToString(), Color.Gray, backColor, fontNormal);
                lvi.SubItems.Add(items[i].LocCtrl.ToString(), Color.Gray, backColor, fontNormal);

                // Adding 512 before the integer division rounds to the nearest kilobyte. For
                // example, 1535 bytes gives 2047/1024 = 1 KB and 1536 gives 2048/1024 = 2 KB, and
                // N0 adds thousands separators.
                long KByte = items[i].GetFileSize() + 512;
                KByte /= 1024;
                lvi.SubItems.Add(KByte.ToString("N0") + " KB", Color.Gray, backColor, fontNormal);

                lvi.Tag = items[i];

                control.Items.Add(lvi);
            }

            control.EndUpdate();
        }

        public void Refresh()
        {
            control.BeginUpdate();

            for (int r = 0; r < control.Items.Count; r++)
            {
                ListViewItem item = control.Items[r];

                string sz;
                // Rows and list entries are matched by position, so the list must keep the order
                // and length it had when SetToControl ran. Comparing before assigning leaves
                // unchanged cells untouched.
                sz = this.items[r].flMonitor.ToString();
                if (item.SubItems[1].Text != sz) item.SubItems[1].Text = sz;
                sz = this.items[r].DL_FList.ToString();
                if (item.SubItems[2].Text != sz) item.SubItems[2].Text = sz;
            }
            control.EndUpdate();
        }

    }
}

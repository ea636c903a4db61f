/*
 * A tab page that edits a site's MotBandType through a combo box and its MotBandPlan entries
 * through a grid. The constructor casts Parent to hpdbSite, makes sure a band plan exists, and
 * binds both controls. GetFormControl writes the combo value back, then sets MotBandPlan to null
 * when the plan is empty or the grid is disabled. The grid is shown and enabled only for the third
 * combo entry. Cell validation refills a row with default values when its first column is set to
 * zero.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class fle_GuiTabPage_MotBandPlan<TParent, TChildren> : fle_GuiTabPage
        where TParent : SntlDB_Node, new()
        where TChildren : SntlDB_Node, new()
    {
        private hpdbSite TrunkSite;

        fle_GuiCombobox Bp_Combobox;
        fleGridView<TParent, hpdbBpMot_element> Bp_BandPlans;

        public fle_GuiTabPage_MotBandPlan(TParent Parent, TChildren itmes)
        {
            // Parent must be an hpdbSite. With any other type, "as" yields null and the next use
            // of TrunkSite throws.
            TrunkSite = Parent as hpdbSite;

            InitializeComponent();

            Bp_Combobox = new fle_GuiCombobox(this.combobox1, TrunkSite.MotBandType);
            Bp_Combobox.SetToControl();

            // A plan is created before binding so the grid always has a list to show;
            // GetFormControl may later set it back to null.
            if (TrunkSite.MotBandPlan == null) TrunkSite.MotBandPlan = new hpdbBandPlan_Mot(TrunkSite);

            Bp_BandPlans = new fleGridView<TParent, hpdbBpMot_element>(dataGrid, null, Parent, TrunkSite.MotBandPlan.bandplans, false);
            Bp_BandPlans.SetToControl();

            // The first check uses the text and later ones use SelectedIndex 2, so the two agree
            // only while "Custom" is the third entry.
            this.dataGrid.Visible = (combobox1.Text == "Custom");
        }

        public override void GetFormControl()
        {
            Bp_Combobox.GetFormControl();

            // A child control reports Enabled false while its parent is disabled, so this follows
            // the Panel2.Enabled value set in combobox1_SelectedIndexChanged.
            if (this.dataGrid.Enabled == true)
            {
                // An empty plan is dropped, so that null stands for "no custom plan".
                if (TrunkSite.MotBandPlan != null && TrunkSite.MotBandPlan.IsEmpty())
                {
                    TrunkSite.MotBandPlan = null;
                }
            }
            else
            {
                TrunkSite.MotBandPlan = null;
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            Bp_BandPlans.Refresh();
        }

        private void combobox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox c = sender as ComboBox;
            this.splitContainer1.Panel2.Enabled = (c.SelectedIndex == 2);
            this.dataGrid.Visible = (c.SelectedIndex == 2);
        }

        private void contextMenuAllSelect_Click(object sender, EventArgs e)
        {
            this.Bp_BandPlans.SelectAll();
        }

        private void contextMenuCopy_Click(object sender, EventArgs e)
        {
            try
            {
                this.dataGrid.EndEdit();
                if (this.dataGrid.GetClipboardContent() == null)
                    throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
                Clipboard.SetDataObject(this.dataGrid.GetClipboardContent());
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailureCopy, excp.Message);
            }
        }

        private void contextMenuPaste_Click(object sender, EventArgs e)
        {
            try
            {
                this.Bp_BandPlans.Paste(Clipboard.GetText());
            }
            catch (Exception excp)
            {
                SentinelMessage.Show(SntlMsgId.FailurePaste, excp.Message);
            }
        }

        private void dataGrid_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Any cell that is not a header and carries an active FrequencyItem is processed.
            // Every other cell returns early, and any exception is swallowed.
            DataGridView grid = (DataGridView)sender;
            FrequencyItem fi = grid.CurrentCell != null ? grid.CurrentCell.Tag as FrequencyItem : null;
            try
            {
                if (e.ColumnIndex < 0)
                    return;
                if (grid.CurrentCell == null)
                    return;
                if (grid.CurrentCell.Tag == null)
                    return;
                if (fi == null)
                    return;
                if (!fi.IsActive())
                    return;

                // When column 0 holds zero, columns 1 through Length-1 of that row are overwritten
                // with the ToString of a fresh element's EditorItems; column 0 keeps what was
                // typed. The same i indexes both the grid column and the editor item, so the
                // column order must match the EditorItems order.
                if ((e.ColumnIndex == 0) && (fi.Value == 0))
                {
                    hpdbBpMot_element initElement = new hpdbBpMot_element(TrunkSite);
                    ItemClass[] itmes = initElement.EditorItems;
                    for (int i = 1; i < itmes.Length; i++)
                    {
                        grid[i, e.RowIndex].Value = itmes[i].ToString();
                    }
                }
            }
            catch (Exception) { }
        }
    }
}

/*
 * Shows a site's P25 band plan in a read-only details list, one row per band with its base
 * frequency and spacing. If the site has no band plan, a new hpdbBandPlan_P25 built for that site
 * is listed instead.
 */
using System;
using System.Windows.Forms;


namespace HomePatrol_Sentinel
{
	public partial class ViewBandPlanP25Form : Form
	{
		private hpdbSite site;

		public ViewBandPlanP25Form(hpdbSite Site)
		{
			InitializeComponent();

			site = Site;
		}

		private void ViewBandPlanP25Form_Load(object sender, EventArgs e)
		{
			hpdbBandPlan_P25 p25plan = site.P25BandPlan;

			if ( site.P25BandPlan == null )
			{
				p25plan = new hpdbBandPlan_P25(site);
			}

            BandPlan_ListView.View = View.Details;
            BandPlan_ListView.LabelEdit = false;
            BandPlan_ListView.AllowColumnReorder = false;
            BandPlan_ListView.CheckBoxes = false;
            BandPlan_ListView.FullRowSelect = true;
            BandPlan_ListView.GridLines = false;

            // Create columns for the items and subitems.
            BandPlan_ListView.Columns.Add("No", 60);
			BandPlan_ListView.Columns.Add("Base(MHz)", 120);
			BandPlan_ListView.Columns.Add("Spacing(kHz)", 120);
			
			for ( int i = 0; i < p25plan.bandplans.Count; i ++ )
			{
				// Rows are labeled with a hexadecimal index, e.g. index 10 shows "Band A".
				ListViewItem item = new ListViewItem("Band " + i.ToString("X"));
				item.SubItems.Add( p25plan.bandplans[i].BaseFrequency.ToString() );
				item.SubItems.Add( p25plan.bandplans[i].SpacingFrequency.ToString() );

				// Bands whose base frequency is zero are grayed out.
				if ( p25plan.bandplans[i].BaseFrequency.Value == 0 )
				{
					item.ForeColor = System.Drawing.Color.Gray;
				}
				BandPlan_ListView.Items.Add(item);
			}
		}
	}
}

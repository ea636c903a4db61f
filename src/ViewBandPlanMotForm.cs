using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Shows the band plan of a Motorola site: its band type and the six custom band plans, as
    /// the Motorola band plan page of the favorites editor holds them. The window only reads the
    /// plan. Sibling of ViewBandPlanP25Form.
    /// </summary>
    public class ViewBandPlanMotForm : Form
    {
        private hpdbSite site;
        private Label BandType_Label;
        private ListView BandPlan_ListView;

        public ViewBandPlanMotForm(hpdbSite Site)
        {
            InitializeComponent();

            site = Site;
        }

        private void InitializeComponent()
        {
            this.BandType_Label = new Label();
            this.BandPlan_ListView = new ListView();
            this.SuspendLayout();
            // 
            // BandType_Label
            // 
            this.BandType_Label.Dock = DockStyle.Top;
            this.BandType_Label.Location = new Point(0, 0);
            this.BandType_Label.Name = "BandType_Label";
            this.BandType_Label.Padding = new Padding(8, 0, 0, 0);
            this.BandType_Label.Size = new Size(500, 32);
            this.BandType_Label.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // BandPlan_ListView
            // 
            this.BandPlan_ListView.Dock = DockStyle.Fill;
            this.BandPlan_ListView.Location = new Point(0, 32);
            this.BandPlan_ListView.Name = "BandPlan_ListView";
            this.BandPlan_ListView.Size = new Size(500, 200);
            this.BandPlan_ListView.TabIndex = 1;
            this.BandPlan_ListView.UseCompatibleStateImageBehavior = false;
            this.BandPlan_ListView.View = View.Details;
            // 
            // ViewBandPlanMotForm
            // 
            this.ClientSize = new Size(500, 232);
            this.Controls.Add(this.BandPlan_ListView);
            this.Controls.Add(this.BandType_Label);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewBandPlanMotForm";
            this.ShowInTaskbar = false;
            this.Text = "Band Plan";
            this.Load += new EventHandler(this.ViewBandPlanMotForm_Load);
            this.ResumeLayout(false);
        }

        private void ViewBandPlanMotForm_Load(object sender, EventArgs e)
        {
            hpdbBandPlan_Mot motplan = site.MotBandPlan;

            // A site without a band plan gets a fresh one, so the window can still list the empty
            // plans. The fresh plan is not stored on the site.
            if (site.MotBandPlan == null)
            {
                motplan = new hpdbBandPlan_Mot(site);
            }

            this.BandType_Label.Text = site.MotBandType.GetEditorTitle() + " : " + site.MotBandType.ToString();

            BandPlan_ListView.View = View.Details;
            BandPlan_ListView.LabelEdit = false;
            BandPlan_ListView.AllowColumnReorder = false;
            BandPlan_ListView.CheckBoxes = false;
            BandPlan_ListView.FullRowSelect = true;
            BandPlan_ListView.GridLines = false;

            BandPlan_ListView.Columns.Add("No", 100);
            BandPlan_ListView.Columns.Add("Lower(MHz)", 100);
            BandPlan_ListView.Columns.Add("Upper(MHz)", 100);
            BandPlan_ListView.Columns.Add("Spacing(kHz)", 100);
            BandPlan_ListView.Columns.Add("Offset", 80);

            for (int i = 0; i < motplan.bandplans.Count; i++)
            {
                hpdbBpMot_element bp = motplan.bandplans[i];
                ListViewItem item = new ListViewItem(bp.RowHeader(i).Trim());
                item.SubItems.Add(bp.LowerFrequency.ToString());
                item.SubItems.Add(bp.UpperFrequency.ToString());
                item.SubItems.Add(bp.SpacingFrequency.ToString());
                item.SubItems.Add(bp.OffsetChannel.ToString());

                // Plans with no lower frequency are unused and drawn in gray, as IsEmpty counts
                // them.
                if (bp.LowerFrequency.Value == 0)
                {
                    item.ForeColor = Color.Gray;
                }
                BandPlan_ListView.Items.Add(item);
            }
        }
    }
}

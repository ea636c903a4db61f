using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Shows the fleet map of a trunked system, one row per block, as the fleet map page of the
    /// favorites editor holds it. The window only reads the map.
    /// </summary>
    public class VewFleetMapForm : Form
    {
        private hpdbTrunk fleetData;
        private ListView FleetMap_ListView;

        public VewFleetMapForm(hpdbTrunk fleetData)
        {
            InitializeComponent();

            this.fleetData = fleetData;
        }

        private void InitializeComponent()
        {
            this.FleetMap_ListView = new ListView();
            this.SuspendLayout();
            // 
            // FleetMap_ListView
            // 
            this.FleetMap_ListView.Dock = DockStyle.Fill;
            this.FleetMap_ListView.Location = new Point(0, 0);
            this.FleetMap_ListView.Name = "FleetMap_ListView";
            this.FleetMap_ListView.Size = new Size(260, 240);
            this.FleetMap_ListView.TabIndex = 1;
            this.FleetMap_ListView.UseCompatibleStateImageBehavior = false;
            this.FleetMap_ListView.View = View.Details;
            // 
            // VewFleetMapForm
            // 
            this.ClientSize = new Size(260, 240);
            this.Controls.Add(this.FleetMap_ListView);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VewFleetMapForm";
            this.ShowInTaskbar = false;
            this.Text = "Fleet Map";
            this.Load += new EventHandler(this.VewFleetMapForm_Load);
            this.ResumeLayout(false);
        }

        private void VewFleetMapForm_Load(object sender, EventArgs e)
        {
            hpdbFleetMap fleetMap = fleetData.hpdbFleetMap;

            // A system without a fleet map gets a fresh one, so the window can still list the
            // blocks at their defaults. The fresh map is not stored on the system.
            if (fleetMap == null)
            {
                fleetMap = new hpdbFleetMap(fleetData);
            }

            this.Text = "Fleet Map : " + fleetData.ToString();

            FleetMap_ListView.View = View.Details;
            FleetMap_ListView.LabelEdit = false;
            FleetMap_ListView.AllowColumnReorder = false;
            FleetMap_ListView.CheckBoxes = false;
            FleetMap_ListView.FullRowSelect = true;
            FleetMap_ListView.GridLines = false;

            FleetMap_ListView.Columns.Add("Block", 100);
            FleetMap_ListView.Columns.Add("Size Code", 120);

            for (int i = 0; i < fleetMap.Block.Length; i++)
            {
                ListViewItem item = new ListViewItem("Block " + i.ToString());
                item.SubItems.Add(fleetMap.Block[i].ToString());
                FleetMap_ListView.Items.Add(item);
            }
        }
    }
}

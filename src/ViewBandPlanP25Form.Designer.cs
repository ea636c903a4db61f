namespace HomePatrol_Sentinel
{
	partial class ViewBandPlanP25Form
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ListView BandPlan_ListView;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBandPlanP25Form));
			this.BandPlan_ListView = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// BandPlan_ListView
			// 
			this.BandPlan_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BandPlan_ListView.Location = new System.Drawing.Point(0, 0);
			this.BandPlan_ListView.Name = "BandPlan_ListView";
			this.BandPlan_ListView.Size = new System.Drawing.Size(331, 368);
			this.BandPlan_ListView.TabIndex = 1;
			this.BandPlan_ListView.UseCompatibleStateImageBehavior = false;
			this.BandPlan_ListView.View = System.Windows.Forms.View.Details;
			// 
			// ViewBandPlanP25Form
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(331, 368);
			this.Controls.Add(this.BandPlan_ListView);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ViewBandPlanP25Form";
			this.ShowInTaskbar = false;
			this.Text = "Band Plan";
			this.Load += new System.EventHandler(this.ViewBandPlanP25Form_Load);
			this.ResumeLayout(false);
		}
	}
}

namespace HomePatrol_Sentinel
{
    partial class ReviewAvoidForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReviewAvoidForm));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ClearAvoid_Button = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ClearUnder_AvoidButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ClearAllAvoid_Button = new System.Windows.Forms.ToolStripButton();
            this.Avoid_TreeView = new System.Windows.Forms.TreeView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 358);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(420, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ClearAvoid_Button,
            this.toolStripSeparator1,
            this.ClearUnder_AvoidButton,
            this.toolStripSeparator2,
            this.ClearAllAvoid_Button});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(420, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ClearAvoid_Button
            // 
            this.ClearAvoid_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ClearAvoid_Button.Image = ((System.Drawing.Image)(resources.GetObject("ClearAvoid_Button.Image")));
            this.ClearAvoid_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClearAvoid_Button.Name = "ClearAvoid_Button";
            this.ClearAvoid_Button.Size = new System.Drawing.Size(78, 22);
            this.ClearAvoid_Button.Text = "Clear Avoid";
            this.ClearAvoid_Button.Click += new System.EventHandler(this.ClearAvoid_Button_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ClearUnder_AvoidButton
            // 
            this.ClearUnder_AvoidButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ClearUnder_AvoidButton.Image = ((System.Drawing.Image)(resources.GetObject("ClearUnder_AvoidButton.Image")));
            this.ClearUnder_AvoidButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClearUnder_AvoidButton.Name = "ClearUnder_AvoidButton";
            this.ClearUnder_AvoidButton.Size = new System.Drawing.Size(138, 22);
            this.ClearUnder_AvoidButton.Text = "Clear Selected Avoids";
            this.ClearUnder_AvoidButton.Click += new System.EventHandler(this.ClearUnder_AvoidButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ClearAllAvoid_Button
            // 
            this.ClearAllAvoid_Button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ClearAllAvoid_Button.Image = ((System.Drawing.Image)(resources.GetObject("ClearAllAvoid_Button.Image")));
            this.ClearAllAvoid_Button.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ClearAllAvoid_Button.Name = "ClearAllAvoid_Button";
            this.ClearAllAvoid_Button.Size = new System.Drawing.Size(102, 22);
            this.ClearAllAvoid_Button.Text = "Clear All Avoids";
            this.ClearAllAvoid_Button.Click += new System.EventHandler(this.ClearAllAvoid_Button_Click);
            // 
            // Avoid_TreeView
            // 
            this.Avoid_TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Avoid_TreeView.Location = new System.Drawing.Point(0, 25);
            this.Avoid_TreeView.Name = "Avoid_TreeView";
            this.Avoid_TreeView.Size = new System.Drawing.Size(420, 333);
            this.Avoid_TreeView.TabIndex = 2;
            this.Avoid_TreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Avoid_TreeView_MouseDown);
            // 
            // ReviewAvoidForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = global::HomePatrol_Sentinel.Properties.Settings.Default.ReviewAvoidWindow;
            this.Controls.Add(this.Avoid_TreeView);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("ClientSize", global::HomePatrol_Sentinel.Properties.Settings.Default, "ReviewAvoidWindow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(420, 400);
            this.Name = "ReviewAvoidForm";
            this.Text = "Review Avoids";
            this.Load += new System.EventHandler(this.ReviewAvoidForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ClearAvoid_Button;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ClearUnder_AvoidButton;
        private System.Windows.Forms.TreeView Avoid_TreeView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ClearAllAvoid_Button;
    }
}

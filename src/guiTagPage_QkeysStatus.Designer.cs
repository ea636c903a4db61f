namespace HomePatrol_Sentinel
{
    internal partial class guiTagPage_QkeysStatus: fle_GuiTabPage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_QKey_Status;
		private System.Windows.Forms.GroupBox groupBox_Systems;
		private System.Windows.Forms.ListBox listBox_Systems;
        private System.Windows.Forms.ContextMenuStrip contextMenu_QKeyStatus;
		private System.Windows.Forms.ToolStripMenuItem setAllOnToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setAllOffToolStripMenuItem;

		#region Component Designer generated code

		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.contextMenu_QKeyStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.setAllOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setAllOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox_QKey_Status = new System.Windows.Forms.GroupBox();
			this.groupBox_Systems = new System.Windows.Forms.GroupBox();
			this.listBox_Systems = new System.Windows.Forms.ListBox();
			this.panel1.SuspendLayout();
			this.contextMenu_QKeyStatus.SuspendLayout();
			this.groupBox_Systems.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.ContextMenuStrip = this.contextMenu_QKeyStatus;
			this.panel1.Controls.Add(this.groupBox_QKey_Status);
			this.panel1.Controls.Add(this.groupBox_Systems);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(550, 349);
			this.panel1.TabIndex = 0;
			// 
			// contextMenu_QKeyStatus
			// 
			this.contextMenu_QKeyStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAllOnToolStripMenuItem,
            this.setAllOffToolStripMenuItem});
			this.contextMenu_QKeyStatus.Name = "contextMenu_QKeyStatus";
			this.contextMenu_QKeyStatus.Size = new System.Drawing.Size(136, 48);
			// 
			// setAllOnToolStripMenuItem
			// 
			this.setAllOnToolStripMenuItem.Name = "setAllOnToolStripMenuItem";
			this.setAllOnToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			this.setAllOnToolStripMenuItem.Text = "Set All On";
			this.setAllOnToolStripMenuItem.Click += new System.EventHandler(this.setAllOnToolStripMenuItem_Click);
			// 
			// setAllOffToolStripMenuItem
			// 
			this.setAllOffToolStripMenuItem.Name = "setAllOffToolStripMenuItem";
			this.setAllOffToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			this.setAllOffToolStripMenuItem.Text = "Set All Off";
			this.setAllOffToolStripMenuItem.Click += new System.EventHandler(this.setAllOffToolStripMenuItem_Click);
			// 
			// groupBox_QKey_Status
			// 
			this.groupBox_QKey_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_QKey_Status.Location = new System.Drawing.Point(0, 0);
			this.groupBox_QKey_Status.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox_QKey_Status.Name = "groupBox_QKey_Status";
			this.groupBox_QKey_Status.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox_QKey_Status.Size = new System.Drawing.Size(550, 274);
			this.groupBox_QKey_Status.TabIndex = 8;
			this.groupBox_QKey_Status.TabStop = false;
			this.groupBox_QKey_Status.Text = "Favorites List Quick Keys Status";
			// 
			// groupBox_Systems
			// 
			this.groupBox_Systems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox_Systems.Controls.Add(this.listBox_Systems);
			this.groupBox_Systems.Location = new System.Drawing.Point(0, 278);
			this.groupBox_Systems.Name = "groupBox_Systems";
			this.groupBox_Systems.Size = new System.Drawing.Size(550, 80);
			this.groupBox_Systems.TabIndex = 10;
			this.groupBox_Systems.TabStop = false;
			// 
			// listBox_Systems
			// 
			this.listBox_Systems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBox_Systems.FormattingEnabled = true;
			this.listBox_Systems.ItemHeight = 12;
			this.listBox_Systems.Location = new System.Drawing.Point(3, 15);
			this.listBox_Systems.Name = "listBox_Systems";
			this.listBox_Systems.Size = new System.Drawing.Size(544, 62);
			this.listBox_Systems.TabIndex = 9;
			// 
			// guiTagPage_QkeysStatus
			// 
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel1.ResumeLayout(false);
			this.contextMenu_QKeyStatus.ResumeLayout(false);
			this.groupBox_Systems.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		#endregion
	}
}

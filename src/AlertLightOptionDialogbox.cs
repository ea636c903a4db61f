using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Opened by an alert light cell (AlertLightOptionItem.dialogbox). It offers the colour and pattern
    /// lists of the item and writes the choice into the item on OK; Cancel leaves the item as it is.
    /// </summary>
    public class AlertLightOptionDialogbox : Form
    {
        private AlertLightOptionItem item;

        private Label label_Color;
        private Label label_Pattern;
        internal ComboBox comboBox_Color;
        internal ComboBox comboBox_Pattern;
        internal Button button_OK;
        private Button button_Cancel;

        public AlertLightOptionDialogbox(AlertLightOptionItem item)
        {
            this.item = item;
            InitializeComponent();
        }

        private void AlertLightOptionDialogbox_Load(object sender, EventArgs e)
        {
            comboBox_Color.Items.AddRange(item.AlertColor.GetGuiChoices().ToArray());
            comboBox_Pattern.Items.AddRange(item.AlertPattern.GetGuiChoices().ToArray());
            comboBox_Color.SelectedIndex = comboBox_Color.Items.IndexOf(item.AlertColor.ToString());
            comboBox_Pattern.SelectedIndex = comboBox_Pattern.Items.IndexOf(item.AlertPattern.ToString());
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // FromGui marks the owner modified only when the value really changes.
            item.AlertColor.FromGui(comboBox_Color.Text);
            item.AlertPattern.FromGui(comboBox_Pattern.Text);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_Color = new System.Windows.Forms.Label();
            this.label_Pattern = new System.Windows.Forms.Label();
            this.comboBox_Color = new System.Windows.Forms.ComboBox();
            this.comboBox_Pattern = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Color
            // 
            this.label_Color.AutoSize = true;
            this.label_Color.Location = new System.Drawing.Point(16, 20);
            this.label_Color.Name = "label_Color";
            this.label_Color.Text = "Alert Color";
            // 
            // comboBox_Color
            // 
            this.comboBox_Color.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Color.Location = new System.Drawing.Point(120, 16);
            this.comboBox_Color.Name = "comboBox_Color";
            this.comboBox_Color.Size = new System.Drawing.Size(120, 24);
            this.comboBox_Color.TabIndex = 0;
            // 
            // label_Pattern
            // 
            this.label_Pattern.AutoSize = true;
            this.label_Pattern.Location = new System.Drawing.Point(16, 56);
            this.label_Pattern.Name = "label_Pattern";
            this.label_Pattern.Text = "Alert Pattern";
            // 
            // comboBox_Pattern
            // 
            this.comboBox_Pattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Pattern.Location = new System.Drawing.Point(120, 52);
            this.comboBox_Pattern.Name = "comboBox_Pattern";
            this.comboBox_Pattern.Size = new System.Drawing.Size(120, 24);
            this.comboBox_Pattern.TabIndex = 1;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(84, 96);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 28);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(165, 96);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 28);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // AlertLightOptionDialogbox
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(260, 140);
            this.Controls.Add(this.label_Color);
            this.Controls.Add(this.comboBox_Color);
            this.Controls.Add(this.label_Pattern);
            this.Controls.Add(this.comboBox_Pattern);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertLightOptionDialogbox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alert Light";
            this.Load += new System.EventHandler(this.AlertLightOptionDialogbox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

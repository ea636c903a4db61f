using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Opened by an alert tone cell (AlertToneOptionItem.dialogbox). It offers the tone and volume
    /// lists of the item and writes the choice into the item on OK; Cancel leaves the item as it is.
    /// </summary>
    public class AlertOptionDialogbox : Form
    {
        private AlertToneOptionItem item;

        private Label label_Tone;
        private Label label_Volume;
        internal ComboBox comboBox_Tone;
        internal ComboBox comboBox_Volume;
        internal Button button_OK;
        private Button button_Cancel;

        public AlertOptionDialogbox(AlertToneOptionItem item)
        {
            this.item = item;
            InitializeComponent();
        }

        private void AlertOptionDialogbox_Load(object sender, EventArgs e)
        {
            comboBox_Tone.Items.AddRange(item.AlertTone.GetGuiChoices().ToArray());
            comboBox_Volume.Items.AddRange(item.AlertVolume.GetGuiChoices().ToArray());
            comboBox_Tone.SelectedIndex = comboBox_Tone.Items.IndexOf(item.AlertTone.ToString());
            comboBox_Volume.SelectedIndex = comboBox_Volume.Items.IndexOf(item.AlertVolume.ToString());
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // FromGui marks the owner modified only when the value really changes.
            item.AlertTone.FromGui(comboBox_Tone.Text);
            item.AlertVolume.FromGui(comboBox_Volume.Text);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_Tone = new System.Windows.Forms.Label();
            this.label_Volume = new System.Windows.Forms.Label();
            this.comboBox_Tone = new System.Windows.Forms.ComboBox();
            this.comboBox_Volume = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Tone
            // 
            this.label_Tone.AutoSize = true;
            this.label_Tone.Location = new System.Drawing.Point(16, 20);
            this.label_Tone.Name = "label_Tone";
            this.label_Tone.Text = "Alert Tone";
            // 
            // comboBox_Tone
            // 
            this.comboBox_Tone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Tone.Location = new System.Drawing.Point(120, 16);
            this.comboBox_Tone.Name = "comboBox_Tone";
            this.comboBox_Tone.Size = new System.Drawing.Size(120, 24);
            this.comboBox_Tone.TabIndex = 0;
            // 
            // label_Volume
            // 
            this.label_Volume.AutoSize = true;
            this.label_Volume.Location = new System.Drawing.Point(16, 56);
            this.label_Volume.Name = "label_Volume";
            this.label_Volume.Text = "Alert Volume";
            // 
            // comboBox_Volume
            // 
            this.comboBox_Volume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Volume.Location = new System.Drawing.Point(120, 52);
            this.comboBox_Volume.Name = "comboBox_Volume";
            this.comboBox_Volume.Size = new System.Drawing.Size(120, 24);
            this.comboBox_Volume.TabIndex = 1;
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
            // AlertOptionDialogbox
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(260, 140);
            this.Controls.Add(this.label_Tone);
            this.Controls.Add(this.comboBox_Tone);
            this.Controls.Add(this.label_Volume);
            this.Controls.Add(this.comboBox_Volume);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertOptionDialogbox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alert Tone";
            this.Load += new System.EventHandler(this.AlertOptionDialogbox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

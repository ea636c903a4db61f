/*
 * Shows a fixed modal dialog with two labelled drop-down lists tied to two ItemClass fields of one
 * option item. Load fills each list from its field's GUI choices and selects the current value. OK
 * writes both selections back through FromGui. Cancel closes through its own DialogResult, so
 * nothing is written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Opened by an alert tone cell (AlertToneOptionItem.dialogbox). It offers the tone and volume
    /// lists of the item and writes the choice into the item on OK; Cancel leaves the item as it is.
    /// The alert light dialog shows its colour and pattern the same way.
    /// </summary>
    public class AlertOptionDialogbox : Form
    {
        private ItemClass first;
        private ItemClass second;

        private Label label_First;
        private Label label_Second;
        internal ComboBox comboBox_First;
        internal ComboBox comboBox_Second;
        internal Button button_OK;
        private Button button_Cancel;

        public AlertOptionDialogbox(AlertToneOptionItem item)
            : this("Alert Tone", item.AlertTone, "Alert Tone", item.AlertVolume, "Alert Volume")
        {
        }

        /// <summary>
        /// Lets the light dialog reuse this layout with its own fields and titles. The labels exist
        /// only after InitializeComponent, so the titles are set after it.
        /// </summary>
        protected AlertOptionDialogbox(string caption, ItemClass first, string firstTitle, ItemClass second, string secondTitle)
        {
            this.first = first;
            this.second = second;
            InitializeComponent();
            this.Text = caption;
            this.label_First.Text = firstTitle;
            this.label_Second.Text = secondTitle;
        }

        private void AlertOptionDialogbox_Load(object sender, EventArgs e)
        {
            comboBox_First.Items.AddRange(first.GetGuiChoices().ToArray());
            comboBox_Second.Items.AddRange(second.GetGuiChoices().ToArray());
            // IndexOf gives -1 when the current text is not a choice, which leaves the box
            // unselected.
            comboBox_First.SelectedIndex = comboBox_First.Items.IndexOf(first.ToString());
            comboBox_Second.SelectedIndex = comboBox_Second.Items.IndexOf(second.ToString());
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // FromGui marks the owner modified only when the value really changes.
            first.FromGui(comboBox_First.Text);
            second.FromGui(comboBox_Second.Text);
            // OK has no DialogResult of its own, so setting it here closes the form after the
            // write.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_First = new System.Windows.Forms.Label();
            this.label_Second = new System.Windows.Forms.Label();
            this.comboBox_First = new System.Windows.Forms.ComboBox();
            this.comboBox_Second = new System.Windows.Forms.ComboBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_First
            // 
            this.label_First.AutoSize = true;
            this.label_First.Location = new System.Drawing.Point(16, 20);
            this.label_First.Name = "label_First";
            // 
            // comboBox_First
            // 
            this.comboBox_First.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_First.Location = new System.Drawing.Point(120, 16);
            this.comboBox_First.Name = "comboBox_First";
            this.comboBox_First.Size = new System.Drawing.Size(120, 24);
            this.comboBox_First.TabIndex = 0;
            // 
            // label_Second
            // 
            this.label_Second.AutoSize = true;
            this.label_Second.Location = new System.Drawing.Point(16, 56);
            this.label_Second.Name = "label_Second";
            // 
            // comboBox_Second
            // 
            this.comboBox_Second.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Second.Location = new System.Drawing.Point(120, 52);
            this.comboBox_Second.Name = "comboBox_Second";
            this.comboBox_Second.Size = new System.Drawing.Size(120, 24);
            this.comboBox_Second.TabIndex = 1;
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
            this.Controls.Add(this.label_First);
            this.Controls.Add(this.comboBox_First);
            this.Controls.Add(this.label_Second);
            this.Controls.Add(this.comboBox_Second);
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
            this.Load += new System.EventHandler(this.AlertOptionDialogbox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Builds a fixed modal dialog whose caller reads Range and Checkd_GoogleEarth once it closes. Both
 * buttons close it through their DialogResult, so it needs no click handlers. The range box takes
 * 0 to 9999 in steps of 0.5, with one decimal place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks for the conditions of File > Export to kml file: the range around the current
    /// location (in miles; 0 exports every department) and whether the file is opened in Google
    /// Earth after the export.
    /// </summary>
    public class ConditionKml : Form
    {
        private Label Location_Label;
        private Label Range_Label;
        private NumericUpDown Range_NumericUpDown;
        private CheckBox GoogleEarth_CheckBox;
        private Button OK_Button;
        private Button Cancel_Button;

        /// <summary>
        /// Range around the current location, in miles. 0 means no limit.
        /// </summary>
        public double Range
        {
            get { return (double)this.Range_NumericUpDown.Value; }
        }

        /// <summary>
        /// True when the exported file is to be opened in Google Earth.
        /// </summary>
        public bool Checkd_GoogleEarth
        {
            get { return this.GoogleEarth_CheckBox.Checked; }
        }

        public ConditionKml()
        {
            InitializeComponent();

            // The export measures from the profile's current location, so it is shown here, and
            // the profile's range is offered as the starting value.
            pf_UserLocation Location = ProfileDb.Current.Location;
            // Latitude and longitude are shown in their items' own text form.
            this.Location_Label.Text = "Current Location : " + Location.Latitude.ToString() + " / " + Location.Longitude.ToString();
            // The profile's range is clamped into the box's limits because NumericUpDown throws on
            // a Value outside Minimum and Maximum. For example, a stored 12000 is shown as 9999.
            decimal range = Location.Range.Value;
            if (range < this.Range_NumericUpDown.Minimum) range = this.Range_NumericUpDown.Minimum;
            if (range > this.Range_NumericUpDown.Maximum) range = this.Range_NumericUpDown.Maximum;
            this.Range_NumericUpDown.Value = range;
        }

        private void InitializeComponent()
        {
            this.Location_Label = new Label();
            this.Range_Label = new Label();
            this.Range_NumericUpDown = new NumericUpDown();
            this.GoogleEarth_CheckBox = new CheckBox();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.SuspendLayout();
            // 
            // Location_Label
            // 
            this.Location_Label.AutoSize = true;
            this.Location_Label.Location = new Point(12, 14);
            this.Location_Label.Name = "Location_Label";
            // 
            // Range_Label
            // 
            this.Range_Label.AutoSize = true;
            this.Range_Label.Location = new Point(12, 48);
            this.Range_Label.Name = "Range_Label";
            this.Range_Label.Text = "Range (miles, 0 = all)";
            // 
            // Range_NumericUpDown
            // 
            this.Range_NumericUpDown.DecimalPlaces = 1;
            this.Range_NumericUpDown.Increment = 0.5M;
            this.Range_NumericUpDown.Location = new Point(200, 45);
            this.Range_NumericUpDown.Maximum = 9999M;
            this.Range_NumericUpDown.Minimum = 0M;
            this.Range_NumericUpDown.Name = "Range_NumericUpDown";
            this.Range_NumericUpDown.Size = new Size(100, 24);
            this.Range_NumericUpDown.TextAlign = HorizontalAlignment.Right;
            // 
            // GoogleEarth_CheckBox
            // 
            this.GoogleEarth_CheckBox.AutoSize = true;
            this.GoogleEarth_CheckBox.Location = new Point(15, 84);
            this.GoogleEarth_CheckBox.Name = "GoogleEarth_CheckBox";
            this.GoogleEarth_CheckBox.Text = "Open the file in Google Earth";
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = DialogResult.OK;
            this.OK_Button.Location = new Point(124, 120);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(84, 28);
            this.OK_Button.Text = "OK";
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(216, 120);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(84, 28);
            this.Cancel_Button.Text = "Cancel";
            // 
            // ConditionKml
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(316, 162);
            this.Controls.Add(this.Location_Label);
            this.Controls.Add(this.Range_Label);
            this.Controls.Add(this.Range_NumericUpDown);
            this.Controls.Add(this.GoogleEarth_CheckBox);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionKml";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export to kml file";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Builds a fixed modal dialog with latitude and longitude text boxes and a range list. A wrapper
 * ties each control to the matching item of the current profile's location. The constructor takes
 * the labels from the items' editor titles and fills the controls. OK checks every entry and then
 * copies the entries back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Asks for the location and range that Edit > Add Channels on Range searches around. The
    /// values go straight into the current profile's location, which AddChannelsOnRangForm reads;
    /// the caller reloads the profile afterwards, so they are used for this search only.
    /// </summary>
    public class ConditionDialog_Loc : Form
    {
        private Label Latitude_Label;
        private Label Longitude_Label;
        private Label Range_Label;
        private TextBox Latitude_TextBox;
        private TextBox Longitude_TextBox;
        private ComboBox Range_ComboBox;
        private Button OK_Button;
        private Button Cancel_Button;

        private fle_GuiTextBox Latitude;
        private fle_GuiTextBox Longitude;
        private fle_GuiCombobox Range;

        public ConditionDialog_Loc()
        {
            InitializeComponent();

            pf_UserLocation Location = ProfileDb.Current.Location;

            this.Latitude_Label.Text = Location.Latitude.GetEditorTitle();
            this.Longitude_Label.Text = Location.Longitude.GetEditorTitle();
            this.Range_Label.Text = Location.Range.GetEditorTitle();

            // The wrappers check each entry as the box is left, as on the option pages.
            Latitude = new fle_GuiTextBox(this.Latitude_TextBox, Location.Latitude);
            Longitude = new fle_GuiTextBox(this.Longitude_TextBox, Location.Longitude);
            Range = new fle_GuiCombobox(this.Range_ComboBox, Location.Range);
            Latitude.SetToControl();
            Longitude.SetToControl();
            Range.SetToControl();
        }

        private void InitializeComponent()
        {
            this.Latitude_Label = new Label();
            this.Longitude_Label = new Label();
            this.Range_Label = new Label();
            this.Latitude_TextBox = new TextBox();
            this.Longitude_TextBox = new TextBox();
            this.Range_ComboBox = new ComboBox();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.SuspendLayout();
            // 
            // Latitude_Label
            // 
            this.Latitude_Label.AutoSize = true;
            this.Latitude_Label.Location = new Point(12, 17);
            this.Latitude_Label.Name = "Latitude_Label";
            // 
            // Latitude_TextBox
            // 
            this.Latitude_TextBox.Location = new Point(110, 14);
            this.Latitude_TextBox.Name = "Latitude_TextBox";
            this.Latitude_TextBox.Size = new Size(180, 24);
            this.Latitude_TextBox.TabIndex = 0;
            // 
            // Longitude_Label
            // 
            this.Longitude_Label.AutoSize = true;
            this.Longitude_Label.Location = new Point(12, 51);
            this.Longitude_Label.Name = "Longitude_Label";
            // 
            // Longitude_TextBox
            // 
            this.Longitude_TextBox.Location = new Point(110, 48);
            this.Longitude_TextBox.Name = "Longitude_TextBox";
            this.Longitude_TextBox.Size = new Size(180, 24);
            this.Longitude_TextBox.TabIndex = 1;
            // 
            // Range_Label
            // 
            this.Range_Label.AutoSize = true;
            this.Range_Label.Location = new Point(12, 85);
            this.Range_Label.Name = "Range_Label";
            // 
            // Range_ComboBox
            // 
            this.Range_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Range_ComboBox.Location = new Point(110, 82);
            this.Range_ComboBox.Name = "Range_ComboBox";
            this.Range_ComboBox.Size = new Size(180, 24);
            this.Range_ComboBox.TabIndex = 2;
            // 
            // OK_Button
            // 
            this.OK_Button.Location = new Point(114, 124);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(84, 28);
            this.OK_Button.TabIndex = 3;
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.CausesValidation = false;
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(206, 124);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(84, 28);
            this.Cancel_Button.TabIndex = 4;
            this.Cancel_Button.Text = "Cancel";
            // 
            // ConditionDialog_Loc
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(306, 166);
            this.Controls.Add(this.Latitude_Label);
            this.Controls.Add(this.Latitude_TextBox);
            this.Controls.Add(this.Longitude_Label);
            this.Controls.Add(this.Longitude_TextBox);
            this.Controls.Add(this.Range_Label);
            this.Controls.Add(this.Range_ComboBox);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionDialog_Loc";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add Channels on Range";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Every entry is checked again; an invalid one keeps the dialog open. Then all three are
        /// stored in the profile's location.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            // ValidateChildren raises validation on every child control and fails if any entry is
            // rejected, so OK does nothing until all entries are valid. Cancel does not cause
            // validation, so it can always close.
            if (!this.ValidateChildren())
            {
                return;
            }
            // Values are copied only after all three entries pass, so a rejected entry changes
            // none of the items.
            Latitude.GetFormControl();
            Longitude.GetFormControl();
            Range.GetFormControl();
            // OK has no DialogResult of its own; setting it here closes the form.
            this.DialogResult = DialogResult.OK;
        }
    }
}

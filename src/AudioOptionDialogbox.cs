/*
 * A modal dialog that edits one audio setting string. The constructor stores the current string
 * and the option arrays, and Form1_Load fills the combo boxes, maps each digital radio button to
 * its code combo box and parses the current string to preselect controls. The audio type combo
 * enables at most one group box. The OK handler rebuilds the string from whichever controls are
 * active, and Value returns it. Cancel leaves Current untouched, so Value then returns the string
 * that was passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class AudioOptionDialogbox : Form
    {
        string[] CtcssDcss;
        string[] NacCodes;
        string[] ColorCodes;
        string[] AreaCodes;
        string[] RanCodes;
        string Current;

        /// <summary>
        /// The arrays are only stored here; they are read when the Load event fires. Each of the
        /// four digital code arrays must hold at least one entry, and the CTCSS/DCS array must not
        /// be empty.
        /// </summary>
        public AudioOptionDialogbox(
            string Current,
            string[] CtcssDcss,
            string[] NacCodes,
            string[] ColorCodes,
            string[] AreaCodes,
            string[] RanCodes
        )
        {
            this.Current = Current;
            this.CtcssDcss = CtcssDcss;
            this.NacCodes = NacCodes;
            this.ColorCodes = ColorCodes;
            this.AreaCodes = AreaCodes;
            this.RanCodes = RanCodes;
            InitializeComponent();
        }

        /// <summary>
        /// Index order matters: 0 means All, 1 means Analog and 2 means Digital, both in the
        /// SelectedIndexChanged handler and in button1_Click.
        /// </summary>
        static string[] AudioTypes = { "All", "Analog", "Digital" };

        private void Form1_Load(object sender, EventArgs e)
        {
            ComboBox_AudioOption.Items.AddRange(AudioTypes);
            ComboBox_Ctcss.Items.AddRange(CtcssDcss);
            comboBox_P25Nac.Items.AddRange(NacCodes);
            comboBox_DmrColor.Items.AddRange(ColorCodes);
            comboBox_NxdnArea.Items.AddRange(AreaCodes);
            comboBox_NxdnRan.Items.AddRange(RanCodes);

            // The first entry of each digital code array is dropped from its list, so these combos
            // start at the array's second entry. RemoveAt(0) throws on an empty list.
            comboBox_P25Nac.Items.RemoveAt(0);
            comboBox_DmrColor.Items.RemoveAt(0);
            comboBox_NxdnArea.Items.RemoveAt(0);
            comboBox_NxdnRan.Items.RemoveAt(0);

            // Setting SelectedIndex raises SelectedIndexChanged. Index 0 here disables both group
            // boxes, and CTCSS index 0 disables the tone lockout checkbox.
            ComboBox_AudioOption.SelectedIndex = 0;
            ComboBox_Ctcss.SelectedIndex = 0;
            comboBox_P25Nac.SelectedIndex = 0;
            comboBox_DmrColor.SelectedIndex = 0;
            comboBox_NxdnArea.SelectedIndex = 0;
            comboBox_NxdnRan.SelectedIndex = 0;
            comboBox_P25Nac.Enabled = false;
            comboBox_DmrColor.Enabled = false;
            comboBox_NxdnArea.Enabled = false;
            comboBox_NxdnRan.Enabled = false;
            
            radioButton_DigitalSearch.Checked = true;

            this.selected_digital_code = radioButton_DigitalSearch;

            // A null entry marks Digital Code Search as having no code list. The handlers look up
            // the radio buttons in this table, so it must be filled before any of them run.
            this.table.Add(radioButton_DigitalSearch, null);
            this.table.Add(radioButton_P25Nac, comboBox_P25Nac);
            this.table.Add(radioButton_DmrColor, comboBox_DmrColor);
            this.table.Add(radioButton_NxdnArea, comboBox_NxdnArea);
            this.table.Add(radioButton_NxdnRan, comboBox_NxdnRan);

            String[] items;
            // The string is split on spaces. For example, "CTCSS 100.0 L/O" selects Analog, shows
            // "CTCSS 100.0" in the CTCSS combo and checks Tone L/O. A string with fewer than two
            // words keeps the defaults set above.
            items = Current.Split(' ');
            if (2 <= items.Length)
            {
                switch (items[0])
                {
                    case "CTCSS":
                    case "DCS":
                    case "CTCSS/DCS":
                        {

                            ComboBox_AudioOption.SelectedIndex = 1;
                            GroupBox_Analog.Enabled = true;
                            GroupBox_Digital.Enabled = false;
                            ComboBox_Ctcss.Text = items[0] + " " + items[1];
                            if (3 <= items.Length)
                            {
                                CheckBox_ToneLckout.Checked = "L/O" == items[2];
                            }
                        }
                        break;

                    case "NAC":
                    case "Color":
                    case "RAN":
                    case "Area":
                    case "NAC/Color":
                    case "Digital":
                        // The whole string, not only its first word, is matched against the
                        // digital code lists.
                        set_DigitalMode(Current);
                        break;

                    default:
                        break;
                }
            }
        }

        private Dictionary<RadioButton, ComboBox> table = new Dictionary<RadioButton, ComboBox>();
        private RadioButton selected_digital_code;

        /// <summary>
        /// This selects Digital and then tries every code list in turn. The value must equal an
        /// item exactly. Each match checks its radio button, so the last list that matches becomes
        /// selected_digital_code. If nothing matches, Digital Code Search stays selected.
        /// </summary>
        private void set_DigitalMode(string value)
        {
            ComboBox_AudioOption.SelectedIndex = 2;
            GroupBox_Analog.Enabled = false;
            GroupBox_Digital.Enabled = true;

            set_DigitalModeRadioButton(radioButton_P25Nac, value);
            set_DigitalModeRadioButton(radioButton_DmrColor, value);
            set_DigitalModeRadioButton(radioButton_NxdnArea, value);
            set_DigitalModeRadioButton(radioButton_NxdnRan, value);
        }

        private void set_DigitalModeRadioButton(RadioButton radio_button, string value)
        {

            ComboBox combo_box = table[radio_button];
            if (null != combo_box && 0 <= combo_box.Items.IndexOf(value))
            {
                this.selected_digital_code = radio_button;
                radio_button.Checked = true;
                combo_box.Enabled = true;
                combo_box.Text = value;
            }
        }

        /// <summary>
        /// Both group boxes are cleared first, so All (index 0) leaves both disabled.
        /// </summary>
        private void ComboBox_AudioOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            GroupBox_Analog.Enabled = false;
            GroupBox_Digital.Enabled = false;

            ComboBox combobox = sender as ComboBox;
            switch (combobox.SelectedIndex)
            {
                case 1:
                    GroupBox_Analog.Enabled = true;
                    break;
                case 2:
                    GroupBox_Digital.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        private void ComboBox_Ctcss_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = sender as ComboBox;
            // Index 0 of the CTCSS list disables the lockout checkbox. button1_Click ignores the
            // checkbox while it is disabled.
            CheckBox_ToneLckout.Enabled = (combobox.SelectedIndex != 0);
        }

        /// <summary>
        /// Analog returns the CTCSS text, with " L/O" appended when the checkbox is enabled and
        /// checked. Digital returns the text of the combo mapped to the selected radio button, or
        /// "Digital Code Search" when that mapping is null.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            switch (ComboBox_AudioOption.SelectedIndex)
            {
                case 0:
                    Current = "Search";
                    break;
                case 1:
                    Current = ComboBox_Ctcss.Text;
                    if (CheckBox_ToneLckout.Enabled && CheckBox_ToneLckout.Checked)
                    {
                        Current += " L/O";
                    }
                    break;
                case 2:
                    ComboBox comboBox = this.table[selected_digital_code];

                    if (null == comboBox)
                    {
                        Current = "Digital Code Search";
                    }
                    else
                    {
                        Current = comboBox.Text;
                    }
                    break;
                default:
                    break;
            }
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        internal string Value
        {
            get
            {
                return Current;
            }
        }

        /// <summary>
        /// All five digital radio buttons share this handler. It records the clicked button,
        /// disables every code combo and then re-enables only the one mapped to that button.
        /// Digital Code Search maps to null, so it leaves them all disabled.
        /// </summary>
        private void radioButton_Digital_xxx_Click(object sender, EventArgs e)
        {
            RadioButton radiobutton = sender as RadioButton;
            this.selected_digital_code = radiobutton;

            comboBox_P25Nac.Enabled = false;
            comboBox_DmrColor.Enabled = false;
            comboBox_NxdnArea.Enabled = false;
            comboBox_NxdnRan.Enabled = false;

            ComboBox combobox = this.table[sender as RadioButton];
            if (null != combobox)
            {
                combobox.Enabled = true;
            }
        }
    }
}

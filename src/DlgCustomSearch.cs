/*
 * Shows a fixed-size dialog of ten rows, each a label and a drop-down of preset search ranges, and
 * on OK copies every chosen preset into the matching row of a grid the caller supplies. The rows
 * are built in the Load handler rather than by the designer, so Banks and Ranges stay null until
 * the form has loaded. Entry 0 of each drop-down is a placeholder, so entry n stands for
 * SearchSettings[n-1], and the OK handler relies on that offset. Rows left on the placeholder
 * leave the grid's existing contents untouched.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class DlgCustomSearch : Form
    {
        Label[] Banks;
        ComboBox[] Ranges;

        /// <summary>
        /// The caller must set this before OK is pressed, because the OK handler writes into it
        /// without a null check. It needs at least ten rows and one column for each editor item of
        /// a line.
        /// </summary>
        public DataGridView grid;

        /// <summary>
        /// Presets are kept in the same order as choices, minus its first entry. Frequencies and
        /// steps are stored as strings and passed unchanged to FromHpdb.
        /// </summary>
        PresetSearchSetting[] SearchSettings = 
        {
            new PresetSearchSetting("Aircraft", "108000000", "136999999", "8333", "AM"),
            new PresetSearchSetting("Military Air 1", "138000000", "143987500", "12500", "Auto" ),
            new PresetSearchSetting("Military Air 2", "148000000", "150787500", "12500", "Auto" ),
            new PresetSearchSetting("Military Air 3", "225000000", "379975000", "25000", "Auto" ),
            new PresetSearchSetting("Military Air 4", "380000000", "400000000", "12500", "Auto" ),
            new PresetSearchSetting("Racing 1", "450000000", "469999999", "12500", "Auto" ),
            new PresetSearchSetting("Racing 2", "851000000", "868987500", "12500", "Auto" ),
            new PresetSearchSetting("FM Broadcast", "88000000", "107900000", "100000", "FMB"),
            new PresetSearchSetting("HAM 1", "29600000", "29700000", "5000", "Auto"),
            new PresetSearchSetting("HAM 2", "52000000", "54000000", "5000", "Auto"),
            new PresetSearchSetting("HAM 3", "145000000", "145490000", "20000", "Auto"),
            new PresetSearchSetting("HAM 4", "146415000", "147585000", "5000", "Auto"),
            new PresetSearchSetting("HAM 5", "148125000", "148150000", "12500", "Auto"),
            new PresetSearchSetting("HAM 6", "223420000", "224980000", "20000", "Auto")  ,
            new PresetSearchSetting("HAM 7", "440000000", "450000000", "25000", "Auto" ),
            new PresetSearchSetting("HAM 8", "902000000", "928000000", "12500", "Auto" ),
            new PresetSearchSetting("HAM 9", "1240000000", "1300000000", "12500", "Auto" ),
        };

        /// <summary>
        /// Entry i+1 here labels SearchSettings[i], so a new preset has to be added at the same
        /// position in both arrays.
        /// </summary>
        String[] choices =
        {

            "----------------",
            "Aircraft  (108.0-136.9)", 
            "Military Air 1  (138.0-143.9)",
            "Military Air 2  (148.0-150.9)",
            "Military Air 3  (225.0-379.9)",
            "Military Air 4  (380.0-400.9)",
            "Racing 1  (450.0-469.9)",
            "Racing 2  (851.0-868.9)",
            "FM Broadcast  (88.0-107.9)",
            "HAM 1  (29.6-29.7)",              
            "HAM 2  (52.0-54.0)",              
            "HAM 3  (145.0-145.4)",            
            "HAM 4  (146.4-147.5)",            
            "HAM 5  (148.1-148.1)",            
            "HAM 6  (223.4-224.9)",             
            "HAM 7  (440.0-450.0)",             
            "HAM 8  (902.0-928.0)",             
            "HAM 9  (1240.0-1300.0)" 

        };

        public DlgCustomSearch()
        {
            InitializeComponent();
        }

        private void DlgCustomSearch_Load(object sender, EventArgs e)
        {
            Banks = new System.Windows.Forms.Label[10];
            Ranges = new System.Windows.Forms.ComboBox[10];

            for (int i = 0; i < 10; i++)
            {
                Banks[i] = new System.Windows.Forms.Label();
                Ranges[i] = new System.Windows.Forms.ComboBox();

                Banks[i].Text = "Custom " + i.ToString();
                // Each row sits 38 pixels below the one before it, so row 0 is at y 25 and row 9
                // at y 367, above the OK and Cancel buttons at y 433.
                Banks[i].Location = new Point(16, 25 + i * 38);
                this.Controls.Add(Banks[i]);

                Ranges[i].Items.AddRange(choices);
                Ranges[i].DropDownStyle = ComboBoxStyle.DropDownList;
                // Each row starts on the placeholder, so a row the user never touches is skipped
                // on OK.
                Ranges[i].SelectedIndex = 0;
                Ranges[i].Location = new Point(120, 23 + i * 38);
                Ranges[i].Size = new Size(216, 24);
                this.Controls.Add(Ranges[i]);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                if (Ranges[i].SelectedIndex > 0)
                {
                    // For example, picking Aircraft gives index 1 and so preset 0, which loads a
                    // lower limit of 108000000, an upper limit of 136999999, a step of 8333 and
                    // AM.
                    int iSelect = Ranges[i].SelectedIndex - 1;
                    PresetSearchSetting pss = SearchSettings[iSelect];

                    pf_CustumSearch line = new pf_CustumSearch();
                    line.NameTag.FromHpdb(pss.Name);
                    line.Lower.FromHpdb(pss.Lower);
                    line.Upper.FromHpdb(pss.Upper);
                    line.Step.FromHpdb(pss.Step);
                    line.Modulation.FromHpdb(pss.Modulation);

                    // grid にライン単位でロードする
                    ItemClass[] items = line.EditorItems;

                    int j = 0;
                    foreach (ItemClass item in items)
                    {
                        // The DataGridView indexer takes the column first and the row second, so
                        // item j fills column j of grid row i.
                        grid[j, i].Value = item.ToGuiString();
                        j++;
                    }
                }
            }
        }
    }
}

/*
 * Tab page that edits a trunk's fleet map as eight blocks, each shown in a combo box bound through
 * fle_GuiCombobox to one entry of Block. Selections 12, 13 and 14 claim an aligned group of 2, 4
 * or 8 blocks: the later boxes of that group are disabled on screen and their block values cleared
 * by GetFormControl. The constructor creates the fleet map when missing, and GetFormControl
 * removes it again when every block is 0 or -1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel {
    internal class fle_GuiTabPage_FleetMap<TParent>
        : fle_GuiTabPage
        where TParent : SntlDB_Node, new() {

        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private ComboBox comboBox7;
        private ComboBox comboBox8;
        private List<ComboBox> ComboBoxs;
        private List<fle_GuiCombobox> GuiComboboxs;

        private hpdbTrunk System;
        private Label label1;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label8;
        private Label label7;
        /// <summary>
        /// Parent must be an hpdbTrunk, otherwise the cast yields null and the fleet map access
        /// throws; box n is bound to Block[n], so Block needs at least eight entries.
        /// </summary>
        public fle_GuiTabPage_FleetMap( TParent Parent ) {
            this.System = Parent as hpdbTrunk;

            InitializeComponent();

            if ( this.System.hpdbFleetMap == null ) {
                this.System.hpdbFleetMap 
                    = new hpdbFleetMap( this.System );
            }
            ComboBoxs = new List<ComboBox>();
            ComboBoxs.Add( comboBox1 );
            ComboBoxs.Add( comboBox2 );
            ComboBoxs.Add( comboBox3 );
            ComboBoxs.Add( comboBox4 );
            ComboBoxs.Add( comboBox5 );
            ComboBoxs.Add( comboBox6 );
            ComboBoxs.Add( comboBox7 );
            ComboBoxs.Add( comboBox8 );

            GuiComboboxs = new List<fle_GuiCombobox>();
            for ( int Index = 0; Index < ComboBoxs.Count; Index++ ) {
                GuiComboboxs.Add( new fle_GuiCombobox( ComboBoxs[ Index ],
                                  this.System.hpdbFleetMap.Block[ Index ] ) );
            }
        } // Of Constructor

        public override void SetToControl() {
            foreach ( fle_GuiCombobox guiCombobox in GuiComboboxs ) {
                guiCombobox.SetToControl();
            }
        }

        public override void GetFormControl() {
            bool isActive = false;
            for ( int Index = 0;
                  Index < System.hpdbFleetMap.Block.Length;
                  Index++ ) {

                int iTemp = System.hpdbFleetMap.Block[ Index ].Value;

                switch ( iTemp ) {
                case 12:
                    fill_value( Index, 2 );
                    break;
                case 13:
                    fill_value( Index, 4 );
                    break;
                case 14:
                    fill_value( Index, 8 );
                    break;

                default:
                    break;
                    }

                if ( iTemp != 0 && iTemp != -1 ) {
                    isActive = true;
                }
            }

            // With no block holding anything but 0 or -1, the fleet map is set back to null,
            // undoing the one the constructor may have created.
            if ( isActive == false ) {
                System.hpdbFleetMap = null;
            }
        }

        /// <summary>
        /// Masking with 256 - NumOfBlocks rounds Index down to its group start for power-of-two
        /// sizes: Index 5 with 4 blocks gives 5 &amp; 252 = 4, and blocks 5, 6 and 7 become 0.
        /// </summary>
        private void fill_value( int Index, int NumOfBlocks ) {
            int getBottom = 256 - NumOfBlocks;
            Index &= getBottom;

            for ( int i = 1; i < NumOfBlocks; i++ ) {
                System.hpdbFleetMap.Block[ Index + i ].Value = 0;
            }
        }

        /// <summary>
        /// Shared by all eight boxes. Walking from the last box to the first enables each box
        /// before any lower box is handled, so a group claimed by a lower box disables its members
        /// afterwards and that disabling stays in place.
        /// </summary>
        private void comboBox_SelectedIndexChanged( object sender, EventArgs e ) {
            for ( int Index = ComboBoxs.Count - 1; Index >= 0; Index-- ) {
                ComboBoxs[ Index ].Enabled = true;
                int iTemp = ComboBoxs[ Index ].SelectedIndex;

                switch ( iTemp ) {
                case 12:
                    ChangeActive( Index, 2 );
                    continue;
                case 13:
                    ChangeActive( Index, 4 );
                    continue;
                case 14:
                    ChangeActive( Index, 8 );
                    continue;
                default:
                    ChangeActive( Index, 1 );
                    continue;
                }
            }
        }

        /// <summary>
        /// Same alignment as fill_value but disables boxes; index 6 with 2 blocks aligns to 6 and
        /// disables box 7, while 1 block disables nothing.
        /// </summary>
        private void ChangeActive( int Index, int NumOfBlocks ) {
            int getBottom = 256 - NumOfBlocks;
            Index &= getBottom;

            for ( int i = 1; i < NumOfBlocks; i++ ) {
                ComboBoxs[ Index + i ].Enabled = false;
            }
        }

        /// <summary>
        /// Labels "Block 0" to "Block 7" sit beside boxes 1 to 8, stacked 28 pixels apart.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox8 = new ComboBox();
            this.comboBox7 = new ComboBox();
            this.comboBox6 = new ComboBox();
            this.comboBox5 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox1 = new ComboBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();

            this.SuspendLayout();

            // 
            // comboBox8
            // 
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Location = new Point( 79, 210 );
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new Size( 121, 20 );
            this.comboBox8.TabIndex = 15;
            this.comboBox8.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // comboBox7
            // 
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Location = new Point( 79, 182 );
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new Size( 121, 20 );
            this.comboBox7.TabIndex = 14;
            this.comboBox7.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // comboBox6
            // 
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new Point( 79, 154 );
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new Size( 121, 20 );
            this.comboBox6.TabIndex = 13;
            this.comboBox6.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // comboBox5
            // 
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new Point( 79, 126 );
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new Size( 121, 20 );
            this.comboBox5.TabIndex = 12;
            this.comboBox5.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new Point( 79, 98 );
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new Size( 121, 20 );
            this.comboBox4.TabIndex = 11;
            this.comboBox4.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point( 79, 70 );
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new Size( 121, 20 );
            this.comboBox3.TabIndex = 10;
            this.comboBox3.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point( 79, 42 );
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size( 121, 20 );
            this.comboBox2.TabIndex = 9;
            this.comboBox2.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point( 79, 14 );
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size( 121, 20 );
            this.comboBox1.TabIndex = 8;
            this.comboBox1.SelectedIndexChanged += new EventHandler( this.comboBox_SelectedIndexChanged );
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point( 18, 213 );
            this.label8.Name = "label8";
            this.label8.Size = new Size( 44, 12 );
            this.label8.TabIndex = 7;
            this.label8.Text = "Block 7";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point( 18, 185 );
            this.label7.Name = "label7";
            this.label7.Size = new Size( 44, 12 );
            this.label7.TabIndex = 6;
            this.label7.Text = "Block 6";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point( 18, 157 );
            this.label6.Name = "label6";
            this.label6.Size = new Size( 44, 12 );
            this.label6.TabIndex = 5;
            this.label6.Text = "Block 5";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point( 18, 129 );
            this.label5.Name = "label5";
            this.label5.Size = new Size( 44, 12 );
            this.label5.TabIndex = 4;
            this.label5.Text = "Block 4";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 18, 101 );
            this.label4.Name = "label4";
            this.label4.Size = new Size( 44, 12 );
            this.label4.TabIndex = 3;
            this.label4.Text = "Block 3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 18, 73 );
            this.label3.Name = "label3";
            this.label3.Size = new Size( 44, 12 );
            this.label3.TabIndex = 2;
            this.label3.Text = "Block 2";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 18, 45 );
            this.label2.Name = "label2";
            this.label2.Size = new Size( 44, 12 );
            this.label2.TabIndex = 1;
            this.label2.Text = "Block 1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 18, 17 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 44, 12 );
            this.label1.TabIndex = 0;
            this.label1.Text = "Block 0";

            // 
            // fle_GuiTabPage_FleetMap
            // 
            this.Controls.Add( this.comboBox8 );
            this.Controls.Add( this.comboBox7 );
            this.Controls.Add( this.comboBox6 );
            this.Controls.Add( this.comboBox5 );
            this.Controls.Add( this.comboBox4 );
            this.Controls.Add( this.comboBox3 );
            this.Controls.Add( this.comboBox2 );
            this.Controls.Add( this.comboBox1 );
            this.Controls.Add( this.label8 );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Location = new Point( 4, 22 );
            this.Padding = new Padding( 3 );
            this.Size = new Size( 469, 367 );
            this.UseVisualStyleBackColor = true;

            this.ResumeLayout( false );
            this.PerformLayout();
        }
    } // Of class fle_GuiTabPage_FleetMap
}

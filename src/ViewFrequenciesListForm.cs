/*
 * Edits a caller-owned list of FrequencyItem in a modal dialog. Load sorts the item values and
 * shows them as MHz strings with six decimals. From then on, the list box strings are the only
 * working copy. Adding, by button or Enter, validates the text, truncates it to six decimals,
 * rejects an over-limit or duplicate entry and re-sorts the list. OK rebuilds the caller's list
 * from those strings, but only if an add or remove set bModified. Cancel leaves the caller's list
 * untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace HomePatrol_Sentinel
{

    public class ViewFrequenciesListForm : Form

    {

        /// <summary>
        /// Set by every successful add or remove. When it is false, OK leaves the caller's items as
        /// they are.
        /// </summary>
        private bool bModified = false;

        /// <summary>
        /// This is the caller's own list, not a copy; button_OK_Click clears and refills it in
        /// place.
        /// </summary>
        private List<FrequencyItem> FrequenciesList;

        /// <summary>
        /// The maximum number of entries, checked before each add.
        /// </summary>
        private uint max_length;

        /// <summary>
        /// Passed to each FrequencyItem that OK creates.
        /// </summary>
        private SntlDB_Node owner;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainer1;

        private System.Windows.Forms.ListBox listBox_Frequencies;

        private System.Windows.Forms.GroupBox groupBox1;

        private System.Windows.Forms.Button button_Add;

        private System.Windows.Forms.TextBox textBox_Frequency;

        private System.Windows.Forms.Button button_OK;

        private System.Windows.Forms.Button button_Cancel;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.Button button_RemoveSelected;

        private System.Windows.Forms.Button button_RemoveAll;



        /// <summary>
        /// InitializeComponent runs before the title is set, so Title replaces the designer text
        /// "Search Avoidings".
        /// </summary>
        public ViewFrequenciesListForm( List<FrequencyItem> FrequenciesList, uint max_length,SntlDB_Node owner, string Title)

        {

            this.FrequenciesList = FrequenciesList;

            this.max_length = max_length;

            this.owner = owner;



            InitializeComponent();



            this.Text = Title;

        }



        private void ViewFrequenciesListForm_Load( object sender, EventArgs e )

        {

            List<uint> List = new List<uint>();



            foreach (FrequencyItem item in FrequenciesList)

            {

                List.Add( item.Value );

            }



            // The list is sorted as numbers before being formatted, so the order is numeric rather
            // than by string.
            List.Sort();



            listBox_Frequencies.Items.Clear();



            decimal freq;

            foreach (uint itemvalue in List)

            {

                freq = (decimal)itemvalue;

                // Divides by 1,000,000, so a value of 154250000 is shown as "154.250000".
                freq = freq / 1000 / 1000;

                listBox_Frequencies.Items.Add( freq.ToString( "F6" ) );

            }

        }



        private void textBox1_KeyDown(object sender, KeyEventArgs e)

        {

            if (e.KeyCode == Keys.Return)

            {

                Append_LockoutFrequency();



                // Marks the Enter key as handled, so the text box does not also process it as a
                // key press.
                e.SuppressKeyPress = true;

            }

        }



        private void button_Add_Click(object sender, EventArgs e)

        {

            Append_LockoutFrequency();

        }



        private void Append_LockoutFrequency()

        {

            if( FrequencyLib.IsValidated( textBox_Frequency.Text, false ) )

            {

                decimal temp;

                // Parses with the current culture, the same one "F6" formatting uses, so the
                // strings in the list box parse back consistently.
                decimal.TryParse( textBox_Frequency.Text, out temp );

                // These three steps truncate to six decimals: "154.2500009" becomes 154250000.9,
                // is floored to 154250000 and ends as 154.25.
                temp *= 1000000;

                temp = decimal.Floor(temp);

                temp /= 1000000;

                string mesg;



                // The limit is checked before the duplicate test, so when the list is full a
                // duplicate entry is reported as over the limit.
                if (listBox_Frequencies.Items.Count >= max_length)

                {

                    mesg = SentinelMessage.GetMessage(SntlMsgId.OverLimit_Frequencies);

                    SentinelMessage.Show(mesg + " (Max " + max_length.ToString() + " frequencies)." );
                    return;

                }



                List<decimal> local_rows = new List<decimal>();



                decimal item;



                // Rebuilds the numeric list from the displayed strings, because the list box is
                // the only working copy.
                for (int i = 0; i < listBox_Frequencies.Items.Count; i++)

                {

                    decimal.TryParse( listBox_Frequencies.Items[i].ToString(), out item );



                    local_rows.Add( item );

                }



                // Decimal equality ignores trailing zeros, so 154.25 matches the stored
                // "154.250000".
                int index = local_rows.IndexOf( temp );



                if (index < 0) /* 重複しているエントリでない */

                {

                    local_rows.Add( temp );



                    local_rows.Sort();



                    listBox_Frequencies.Items.Clear();



                    foreach (decimal itemvalue in local_rows)

                    {

                        listBox_Frequencies.Items.Add( itemvalue.ToString( "F6" ) );

                    }



                    textBox_Frequency.Text = "";



                    // Finds the new entry's position after sorting; setting TopIndex scrolls the
                    // list so that entry is at the top.
                    index = local_rows.IndexOf( temp );



                    listBox_Frequencies.TopIndex = index;



                    bModified = true;

                }

                else /* 重複しているエントリ */

                {

                    // The same message ID is used whatever list this form is editing.
                    SentinelMessage.Show(SntlMsgId.Duplicated_GlobalAvoids );

                }

            }

            else

            {

                SentinelMessage.Show(SntlMsgId.InvalidFrequency);

            }

        }



        private void button_RemoveAll_Click(object sender, EventArgs e)

        {

            if (listBox_Frequencies.Items.Count > 0)

            {

                // All entries are cleared only after the user confirms with OK.
                if (SentinelMessage.Show(SntlMsgId.ConfirmRemoveAllFrequencies, SntlMsgLevel.Confirm) == DialogResult.OK)

                {

                    listBox_Frequencies.Items.Clear(); /* 全て消去 */

                    bModified = true;

                }

            }

        }



        private void button_RemoveSelected_Click(object sender, EventArgs e)

        {

            if (listBox_Frequencies.SelectedItems.Count > 0)

            {

                // Removing an item also drops it from SelectedItems, so the loop ends once no
                // selected entry is left.
                while (listBox_Frequencies.SelectedItems.Count > 0)

                {

                    object item = listBox_Frequencies.SelectedItems[0].ToString();

                    listBox_Frequencies.Items.Remove( item );

                }



                bModified = true;

            }

            else

            {

                SentinelMessage.Show(SntlMsgId.ErrorNonSelectedFrequency);

            }

        }



        private void button_OK_Click(object sender, EventArgs e)

        {


            if (bModified)
            {


                // The old FrequencyItem objects are discarded, and new ones are built from the
                // displayed strings.
                FrequenciesList.Clear();


                // The cast to string holds because this form adds only strings to the list box.
                foreach (string freq in listBox_Frequencies.Items)
                {


                    FrequencyItem item = new FrequencyItem(owner, false);


                    // Each string is in MHz with six decimals, as produced by "F6".
                    item.FromGui(freq);


                    FrequenciesList.Add(item);


                }


            }


            // OK is returned even when nothing changed. The Cancel button returns Cancel through
            // its DialogResult, and Escape does the same through CancelButton.
            DialogResult = DialogResult.OK;

            this.Close();

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, following the
            // standard Dispose pattern.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewFrequenciesListForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listBox_Frequencies = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_RemoveSelected = new System.Windows.Forms.Button();
            this.button_RemoveAll = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Add = new System.Windows.Forms.Button();
            this.textBox_Frequency = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listBox_Frequencies);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.button_OK);
            this.splitContainer1.Panel2.Controls.Add(this.button_Cancel);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(684, 413);
            this.splitContainer1.SplitterDistance = 483;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // listBox_Frequencies
            // 
            this.listBox_Frequencies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Frequencies.FormattingEnabled = true;
            this.listBox_Frequencies.ItemHeight = 16;
            this.listBox_Frequencies.Location = new System.Drawing.Point(0, 0);
            this.listBox_Frequencies.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBox_Frequencies.MultiColumn = true;
            this.listBox_Frequencies.Name = "listBox_Frequencies";
            this.listBox_Frequencies.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_Frequencies.Size = new System.Drawing.Size(483, 404);
            this.listBox_Frequencies.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_RemoveSelected);
            this.groupBox2.Controls.Add(this.button_RemoveAll);
            this.groupBox2.Location = new System.Drawing.Point(17, 141);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(162, 128);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Remove Frequency";
            // 
            // button_RemoveSelected
            // 
            this.button_RemoveSelected.Location = new System.Drawing.Point(26, 70);
            this.button_RemoveSelected.Name = "button_RemoveSelected";
            this.button_RemoveSelected.Size = new System.Drawing.Size(127, 32);
            this.button_RemoveSelected.TabIndex = 1;
            this.button_RemoveSelected.Text = "Remove Selected";
            this.button_RemoveSelected.UseVisualStyleBackColor = true;
            this.button_RemoveSelected.Click += new System.EventHandler(this.button_RemoveSelected_Click);
            // 
            // button_RemoveAll
            // 
            this.button_RemoveAll.Location = new System.Drawing.Point(26, 31);
            this.button_RemoveAll.Name = "button_RemoveAll";
            this.button_RemoveAll.Size = new System.Drawing.Size(127, 32);
            this.button_RemoveAll.TabIndex = 0;
            this.button_RemoveAll.Text = "Remove All";
            this.button_RemoveAll.UseVisualStyleBackColor = true;
            this.button_RemoveAll.Click += new System.EventHandler(this.button_RemoveAll_Click);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_OK.Location = new System.Drawing.Point(23, 369);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 32);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(108, 369);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 32);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_Add);
            this.groupBox1.Controls.Add(this.textBox_Frequency);
            this.groupBox1.Location = new System.Drawing.Point(17, 17);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(162, 116);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Enter Frequency";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(65, 77);
            this.button_Add.Name = "button_Add";
            this.button_Add.Size = new System.Drawing.Size(75, 32);
            this.button_Add.TabIndex = 2;
            this.button_Add.Text = "Add";
            this.button_Add.UseVisualStyleBackColor = true;
            this.button_Add.Click += new System.EventHandler(this.button_Add_Click);
            // 
            // textBox_Frequency
            // 
            this.textBox_Frequency.Location = new System.Drawing.Point(26, 32);
            this.textBox_Frequency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Frequency.MaxLength = 11;
            this.textBox_Frequency.Name = "textBox_Frequency";
            this.textBox_Frequency.Size = new System.Drawing.Size(114, 22);
            this.textBox_Frequency.TabIndex = 1;
            this.textBox_Frequency.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // ViewFrequenciesListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(684, 413);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(700, 450);
            this.Name = "ViewFrequenciesListForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Avoidings";
            this.Load += new System.EventHandler(this.ViewFrequenciesListForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace HomePatrol_Sentinel
{
    partial class AudioOptionDialogbox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ComboBox_AudioOption = new System.Windows.Forms.ComboBox();
            this.ComboBox_Ctcss = new System.Windows.Forms.ComboBox();
            this.CheckBox_ToneLckout = new System.Windows.Forms.CheckBox();
            this.GroupBox_Analog = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.GroupBox_Digital = new System.Windows.Forms.GroupBox();
            this.comboBox_NxdnRan = new System.Windows.Forms.ComboBox();
            this.comboBox_NxdnArea = new System.Windows.Forms.ComboBox();
            this.comboBox_DmrColor = new System.Windows.Forms.ComboBox();
            this.comboBox_P25Nac = new System.Windows.Forms.ComboBox();
            this.radioButton_NxdnRan = new System.Windows.Forms.RadioButton();
            this.radioButton_NxdnArea = new System.Windows.Forms.RadioButton();
            this.radioButton_DmrColor = new System.Windows.Forms.RadioButton();
            this.radioButton_P25Nac = new System.Windows.Forms.RadioButton();
            this.radioButton_DigitalSearch = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.GroupBox_Analog.SuspendLayout();
            this.GroupBox_Digital.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComboBox_AudioOption
            // 
            this.ComboBox_AudioOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_AudioOption.FormattingEnabled = true;
            this.ComboBox_AudioOption.Location = new System.Drawing.Point(22, 30);
            this.ComboBox_AudioOption.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBox_AudioOption.Name = "ComboBox_AudioOption";
            this.ComboBox_AudioOption.Size = new System.Drawing.Size(140, 24);
            this.ComboBox_AudioOption.TabIndex = 0;
            this.ComboBox_AudioOption.SelectedIndexChanged += new System.EventHandler(this.ComboBox_AudioOption_SelectedIndexChanged);
            // 
            // ComboBox_Ctcss
            // 
            this.ComboBox_Ctcss.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Ctcss.FormattingEnabled = true;
            this.ComboBox_Ctcss.Location = new System.Drawing.Point(18, 52);
            this.ComboBox_Ctcss.Margin = new System.Windows.Forms.Padding(4);
            this.ComboBox_Ctcss.Name = "ComboBox_Ctcss";
            this.ComboBox_Ctcss.Size = new System.Drawing.Size(169, 24);
            this.ComboBox_Ctcss.TabIndex = 1;
            this.ComboBox_Ctcss.SelectedIndexChanged += new System.EventHandler(this.ComboBox_Ctcss_SelectedIndexChanged);
            // 
            // CheckBox_ToneLckout
            // 
            this.CheckBox_ToneLckout.AutoSize = true;
            this.CheckBox_ToneLckout.Location = new System.Drawing.Point(18, 87);
            this.CheckBox_ToneLckout.Margin = new System.Windows.Forms.Padding(4);
            this.CheckBox_ToneLckout.Name = "CheckBox_ToneLckout";
            this.CheckBox_ToneLckout.Size = new System.Drawing.Size(79, 20);
            this.CheckBox_ToneLckout.TabIndex = 2;
            this.CheckBox_ToneLckout.Text = "Tone L/O";
            this.CheckBox_ToneLckout.UseVisualStyleBackColor = true;
            // 
            // GroupBox_Analog
            // 
            this.GroupBox_Analog.Controls.Add(this.label2);
            this.GroupBox_Analog.Controls.Add(this.ComboBox_Ctcss);
            this.GroupBox_Analog.Controls.Add(this.CheckBox_ToneLckout);
            this.GroupBox_Analog.Location = new System.Drawing.Point(14, 62);
            this.GroupBox_Analog.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox_Analog.Name = "GroupBox_Analog";
            this.GroupBox_Analog.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox_Analog.Size = new System.Drawing.Size(234, 173);
            this.GroupBox_Analog.TabIndex = 4;
            this.GroupBox_Analog.TabStop = false;
            this.GroupBox_Analog.Text = "Analog Options";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "CTCSS/DCS";
            // 
            // GroupBox_Digital
            // 
            this.GroupBox_Digital.Controls.Add(this.comboBox_NxdnRan);
            this.GroupBox_Digital.Controls.Add(this.comboBox_NxdnArea);
            this.GroupBox_Digital.Controls.Add(this.comboBox_DmrColor);
            this.GroupBox_Digital.Controls.Add(this.comboBox_P25Nac);
            this.GroupBox_Digital.Controls.Add(this.radioButton_NxdnRan);
            this.GroupBox_Digital.Controls.Add(this.radioButton_NxdnArea);
            this.GroupBox_Digital.Controls.Add(this.radioButton_DmrColor);
            this.GroupBox_Digital.Controls.Add(this.radioButton_P25Nac);
            this.GroupBox_Digital.Controls.Add(this.radioButton_DigitalSearch);
            this.GroupBox_Digital.Location = new System.Drawing.Point(265, 62);
            this.GroupBox_Digital.Margin = new System.Windows.Forms.Padding(4);
            this.GroupBox_Digital.Name = "GroupBox_Digital";
            this.GroupBox_Digital.Padding = new System.Windows.Forms.Padding(4);
            this.GroupBox_Digital.Size = new System.Drawing.Size(274, 173);
            this.GroupBox_Digital.TabIndex = 5;
            this.GroupBox_Digital.TabStop = false;
            this.GroupBox_Digital.Text = "Digital Option";
            // 
            // comboBox_NxdnRan
            // 
            this.comboBox_NxdnRan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NxdnRan.FormattingEnabled = true;
            this.comboBox_NxdnRan.Location = new System.Drawing.Point(124, 143);
            this.comboBox_NxdnRan.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_NxdnRan.Name = "comboBox_NxdnRan";
            this.comboBox_NxdnRan.Size = new System.Drawing.Size(142, 24);
            this.comboBox_NxdnRan.TabIndex = 15;
            // 
            // comboBox_NxdnArea
            // 
            this.comboBox_NxdnArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NxdnArea.FormattingEnabled = true;
            this.comboBox_NxdnArea.Location = new System.Drawing.Point(124, 111);
            this.comboBox_NxdnArea.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_NxdnArea.Name = "comboBox_NxdnArea";
            this.comboBox_NxdnArea.Size = new System.Drawing.Size(142, 24);
            this.comboBox_NxdnArea.TabIndex = 14;
            // 
            // comboBox_DmrColor
            // 
            this.comboBox_DmrColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DmrColor.FormattingEnabled = true;
            this.comboBox_DmrColor.Location = new System.Drawing.Point(124, 79);
            this.comboBox_DmrColor.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_DmrColor.Name = "comboBox_DmrColor";
            this.comboBox_DmrColor.Size = new System.Drawing.Size(142, 24);
            this.comboBox_DmrColor.TabIndex = 13;
            // 
            // comboBox_P25Nac
            // 
            this.comboBox_P25Nac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_P25Nac.FormattingEnabled = true;
            this.comboBox_P25Nac.Location = new System.Drawing.Point(124, 47);
            this.comboBox_P25Nac.Margin = new System.Windows.Forms.Padding(4);
            this.comboBox_P25Nac.Name = "comboBox_P25Nac";
            this.comboBox_P25Nac.Size = new System.Drawing.Size(142, 24);
            this.comboBox_P25Nac.TabIndex = 12;
            // 
            // radioButton_NxdnRan
            // 
            this.radioButton_NxdnRan.AutoSize = true;
            this.radioButton_NxdnRan.Location = new System.Drawing.Point(18, 144);
            this.radioButton_NxdnRan.Name = "radioButton_NxdnRan";
            this.radioButton_NxdnRan.Size = new System.Drawing.Size(91, 20);
            this.radioButton_NxdnRan.TabIndex = 10;
            this.radioButton_NxdnRan.TabStop = true;
            this.radioButton_NxdnRan.Tag = "comboBox_NxdnRan";
            this.radioButton_NxdnRan.Text = "NXDN RAN";
            this.radioButton_NxdnRan.UseVisualStyleBackColor = true;
            this.radioButton_NxdnRan.Click += new System.EventHandler(this.radioButton_Digital_xxx_Click);
            // 
            // radioButton_NxdnArea
            // 
            this.radioButton_NxdnArea.AutoSize = true;
            this.radioButton_NxdnArea.Location = new System.Drawing.Point(18, 112);
            this.radioButton_NxdnArea.Name = "radioButton_NxdnArea";
            this.radioButton_NxdnArea.Size = new System.Drawing.Size(90, 20);
            this.radioButton_NxdnArea.TabIndex = 9;
            this.radioButton_NxdnArea.TabStop = true;
            this.radioButton_NxdnArea.Tag = "comboBox_NxdnArea";
            this.radioButton_NxdnArea.Text = "NXDN Area";
            this.radioButton_NxdnArea.UseVisualStyleBackColor = true;
            this.radioButton_NxdnArea.Click += new System.EventHandler(this.radioButton_Digital_xxx_Click);
            // 
            // radioButton_DmrColor
            // 
            this.radioButton_DmrColor.AutoSize = true;
            this.radioButton_DmrColor.Location = new System.Drawing.Point(18, 80);
            this.radioButton_DmrColor.Name = "radioButton_DmrColor";
            this.radioButton_DmrColor.Size = new System.Drawing.Size(89, 20);
            this.radioButton_DmrColor.TabIndex = 8;
            this.radioButton_DmrColor.TabStop = true;
            this.radioButton_DmrColor.Tag = "comboBox_DmrColor";
            this.radioButton_DmrColor.Text = "DMR Color";
            this.radioButton_DmrColor.UseVisualStyleBackColor = true;
            this.radioButton_DmrColor.Click += new System.EventHandler(this.radioButton_Digital_xxx_Click);
            // 
            // radioButton_P25Nac
            // 
            this.radioButton_P25Nac.AutoSize = true;
            this.radioButton_P25Nac.Location = new System.Drawing.Point(18, 48);
            this.radioButton_P25Nac.Name = "radioButton_P25Nac";
            this.radioButton_P25Nac.Size = new System.Drawing.Size(80, 20);
            this.radioButton_P25Nac.TabIndex = 7;
            this.radioButton_P25Nac.TabStop = true;
            this.radioButton_P25Nac.Tag = "comboBox_P25Nac";
            this.radioButton_P25Nac.Text = "P25 NAC";
            this.radioButton_P25Nac.UseVisualStyleBackColor = true;
            this.radioButton_P25Nac.Click += new System.EventHandler(this.radioButton_Digital_xxx_Click);
            // 
            // radioButton_DigitalSearch
            // 
            this.radioButton_DigitalSearch.AutoSize = true;
            this.radioButton_DigitalSearch.Location = new System.Drawing.Point(18, 21);
            this.radioButton_DigitalSearch.Name = "radioButton_DigitalSearch";
            this.radioButton_DigitalSearch.Size = new System.Drawing.Size(141, 20);
            this.radioButton_DigitalSearch.TabIndex = 6;
            this.radioButton_DigitalSearch.Text = "Digital Code Search";
            this.radioButton_DigitalSearch.UseVisualStyleBackColor = true;
            this.radioButton_DigitalSearch.Click += new System.EventHandler(this.radioButton_Digital_xxx_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Audio Type";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(336, 256);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 31);
            this.button1.TabIndex = 7;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(443, 256);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 31);
            this.button2.TabIndex = 8;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // AudioOptionDialogbox
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(552, 300);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GroupBox_Digital);
            this.Controls.Add(this.GroupBox_Analog);
            this.Controls.Add(this.ComboBox_AudioOption);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AudioOptionDialogbox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Audio Options";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.GroupBox_Analog.ResumeLayout(false);
            this.GroupBox_Analog.PerformLayout();
            this.GroupBox_Digital.ResumeLayout(false);
            this.GroupBox_Digital.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox ComboBox_AudioOption;
        private System.Windows.Forms.ComboBox ComboBox_Ctcss;
        private System.Windows.Forms.CheckBox CheckBox_ToneLckout;
        private System.Windows.Forms.GroupBox GroupBox_Analog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox GroupBox_Digital;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton radioButton_DigitalSearch;
        private System.Windows.Forms.ComboBox comboBox_NxdnRan;
        private System.Windows.Forms.ComboBox comboBox_NxdnArea;
        private System.Windows.Forms.ComboBox comboBox_DmrColor;
        private System.Windows.Forms.ComboBox comboBox_P25Nac;
        private System.Windows.Forms.RadioButton radioButton_NxdnRan;
        private System.Windows.Forms.RadioButton radioButton_NxdnArea;
        private System.Windows.Forms.RadioButton radioButton_DmrColor;
        private System.Windows.Forms.RadioButton radioButton_P25Nac;
    }
}

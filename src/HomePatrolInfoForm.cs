/*
 * Shows unit, firmware and storage details for the folder returned by
 * SntlFile.GetTargetRootDirName. On Load it disables all three group boxes, then looks for the
 * drive whose root matches the target's root. For that drive it loads FileHpInfo from the target
 * folder. Only a load that succeeds with a buyer name other than "Unknown" fills and enables the
 * unit and version boxes. The storage box is enabled and filled for the matched drive whatever the
 * load result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;



namespace HomePatrol_Sentinel
{

    public class HomePatrolInfoForm : Form

    {

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox Version_GroupBox;

        private System.Windows.Forms.Label FirmVersion_Label;

        private System.Windows.Forms.Label label47;

        private System.Windows.Forms.GroupBox MicroSd_GroupBox;

        private System.Windows.Forms.Label FreeSpace_Label;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label DriveName_Label;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label TotalSize_Label;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.GroupBox UnitInfo_GroupBox;

        private System.Windows.Forms.Label ESN_Label;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label RegistrationVersion_Label;

        private System.Windows.Forms.Label ModelName_Label;

        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.Label label13;



        public HomePatrolInfoForm()

        {

            InitializeComponent();

        }



        private void HomePatrolInfoForm_Load(object sender, EventArgs e)

        {

            string local_target_base_name = SntlFile.GetTargetRootDirName();

            // The root of the path, e.g. "E:\..." becomes "E:\", matching
            // DriveInfo.RootDirectory; a card folder gives the root of its file system.
            string local_base_name = Path.GetPathRoot(local_target_base_name);



            DriveInfo[] dRives = DriveInfo.GetDrives();



            // Everything starts disabled, so if no drive root matches, the form shows its designer
            // placeholder texts greyed out.
            UnitInfo_GroupBox.Enabled = false;

            Version_GroupBox.Enabled = false;

            MicroSd_GroupBox.Enabled = false;



            foreach (DriveInfo dRive in dRives)

            {

                string name = dRive.RootDirectory.ToString();



                // The roots are compared with ==, an exact case-sensitive string match, so a root
                // written in a different case or form is not found.
                if (name == local_base_name)

                {

                    FileHpInfo file_info = new FileHpInfo(null);



                    if (file_info.LoadFromHomePatrol(local_target_base_name))
                    {


                        // A successful load that reports "Unknown" leaves the unit and version
                        // boxes disabled, but the storage box below is still filled.
                        if (file_info.BuyerName != "Unknown")
                        {



                            ModelName_Label.Text = file_info.BuyerName.ToString();

                            FirmVersion_Label.Text = FirmVersion_Label.Text = file_info.HpiFirmwareVersion.Version.ToString();

                            ESN_Label.Text = file_info.Esn.ToString();

                            RegistrationVersion_Label.Text = file_info.HpiRegistration.ToString();



                            TargetVersion target_version = new TargetVersion();



                            target_version.GetVersions();



                            UnitInfo_GroupBox.Enabled = true;

                            Version_GroupBox.Enabled = true;



                        }
                    }


                    // This is reached for the matched drive even when LoadFromHomePatrol fails.
                    MicroSd_GroupBox.Enabled = true;



                    DriveName_Label.Text = local_base_name;



                    // DriveInfo.TotalSize and TotalFreeSpace throw when the drive is not ready.
                    // Checking IsReady first leaves the "xx.x" placeholders in place instead.
                    if (dRive.IsReady)
                    {
                        // Bytes are converted to MiB by dividing by 1024 twice. For example,
                        // 8,000,000,000 bytes gives 7629.39…, which "F1" shows as "7629.4".
                        double size = dRive.TotalSize / (double)1024 / (double)1024;

                        TotalSize_Label.Text = size.ToString("F1");



                        double free = dRive.TotalFreeSpace / (double)1024 / (double)1024;

                        FreeSpace_Label.Text = free.ToString("F1");
                    }

                }

            }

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

            this.Version_GroupBox = new System.Windows.Forms.GroupBox();

            this.FirmVersion_Label = new System.Windows.Forms.Label();

            this.label47 = new System.Windows.Forms.Label();

            this.MicroSd_GroupBox = new System.Windows.Forms.GroupBox();

            this.TotalSize_Label = new System.Windows.Forms.Label();

            this.label2 = new System.Windows.Forms.Label();

            this.FreeSpace_Label = new System.Windows.Forms.Label();

            this.label3 = new System.Windows.Forms.Label();

            this.DriveName_Label = new System.Windows.Forms.Label();

            this.label1 = new System.Windows.Forms.Label();

            this.UnitInfo_GroupBox = new System.Windows.Forms.GroupBox();

            this.ESN_Label = new System.Windows.Forms.Label();

            this.label5 = new System.Windows.Forms.Label();

            this.RegistrationVersion_Label = new System.Windows.Forms.Label();

            this.ModelName_Label = new System.Windows.Forms.Label();

            this.label12 = new System.Windows.Forms.Label();

            this.label13 = new System.Windows.Forms.Label();

            this.Version_GroupBox.SuspendLayout();

            this.MicroSd_GroupBox.SuspendLayout();

            this.UnitInfo_GroupBox.SuspendLayout();

            this.SuspendLayout();

            // 

            // Version_GroupBox

            // 

            this.Version_GroupBox.Controls.Add(this.FirmVersion_Label);

            this.Version_GroupBox.Controls.Add(this.label47);

            this.Version_GroupBox.Location = new System.Drawing.Point(225, 12);

            this.Version_GroupBox.Name = "Version_GroupBox";

            this.Version_GroupBox.Size = new System.Drawing.Size(154, 163);

            this.Version_GroupBox.TabIndex = 1;

            this.Version_GroupBox.TabStop = false;

            this.Version_GroupBox.Text = "Version Information";

            // 

            // FirmVersion_Label

            // 

            this.FirmVersion_Label.AutoSize = true;

            this.FirmVersion_Label.Location = new System.Drawing.Point(50, 44);

            this.FirmVersion_Label.Name = "FirmVersion_Label";

            this.FirmVersion_Label.Size = new System.Drawing.Size(33, 16);

            this.FirmVersion_Label.TabIndex = 1;

            this.FirmVersion_Label.Text = "x.xx";

            // 

            // label47

            // 

            this.label47.AutoSize = true;

            this.label47.Location = new System.Drawing.Point(24, 28);

            this.label47.Name = "label47";

            this.label47.Size = new System.Drawing.Size(61, 16);

            this.label47.TabIndex = 0;

            this.label47.Text = "Firmware";

            // 

            // MicroSd_GroupBox

            // 

            this.MicroSd_GroupBox.Controls.Add(this.TotalSize_Label);

            this.MicroSd_GroupBox.Controls.Add(this.label2);

            this.MicroSd_GroupBox.Controls.Add(this.FreeSpace_Label);

            this.MicroSd_GroupBox.Controls.Add(this.label3);

            this.MicroSd_GroupBox.Controls.Add(this.DriveName_Label);

            this.MicroSd_GroupBox.Controls.Add(this.label1);

            this.MicroSd_GroupBox.Location = new System.Drawing.Point(385, 12);

            this.MicroSd_GroupBox.Name = "MicroSd_GroupBox";

            this.MicroSd_GroupBox.Size = new System.Drawing.Size(167, 163);

            this.MicroSd_GroupBox.TabIndex = 2;

            this.MicroSd_GroupBox.TabStop = false;

            this.MicroSd_GroupBox.Text = "microSD Information";

            // 

            // TotalSize_Label

            // 

            this.TotalSize_Label.AutoSize = true;

            this.TotalSize_Label.Location = new System.Drawing.Point(49, 86);

            this.TotalSize_Label.Name = "TotalSize_Label";

            this.TotalSize_Label.Size = new System.Drawing.Size(33, 16);

            this.TotalSize_Label.TabIndex = 3;

            this.TotalSize_Label.Text = "xx.x";

            // 

            // label2

            // 

            this.label2.AutoSize = true;

            this.label2.Location = new System.Drawing.Point(23, 70);

            this.label2.Name = "label2";

            this.label2.Size = new System.Drawing.Size(93, 16);

            this.label2.TabIndex = 2;

            this.label2.Text = "Total Size(MB)";

            // 

            // FreeSpace_Label

            // 

            this.FreeSpace_Label.AutoSize = true;

            this.FreeSpace_Label.Location = new System.Drawing.Point(49, 128);

            this.FreeSpace_Label.Name = "FreeSpace_Label";

            this.FreeSpace_Label.Size = new System.Drawing.Size(33, 16);

            this.FreeSpace_Label.TabIndex = 5;

            this.FreeSpace_Label.Text = "xx.x";

            // 

            // label3

            // 

            this.label3.AutoSize = true;

            this.label3.Location = new System.Drawing.Point(23, 112);

            this.label3.Name = "label3";

            this.label3.Size = new System.Drawing.Size(107, 16);

            this.label3.TabIndex = 4;

            this.label3.Text = "Free Space (MB)";

            // 

            // DriveName_Label

            // 

            this.DriveName_Label.AutoSize = true;

            this.DriveName_Label.Location = new System.Drawing.Point(49, 44);

            this.DriveName_Label.Name = "DriveName_Label";

            this.DriveName_Label.Size = new System.Drawing.Size(23, 16);

            this.DriveName_Label.TabIndex = 1;

            this.DriveName_Label.Text = "x:\\";

            // 

            // label1

            // 

            this.label1.AutoSize = true;

            this.label1.Location = new System.Drawing.Point(23, 28);

            this.label1.Name = "label1";

            this.label1.Size = new System.Drawing.Size(36, 16);

            this.label1.TabIndex = 0;

            this.label1.Text = "Drive";

            // 

            // UnitInfo_GroupBox

            // 

            this.UnitInfo_GroupBox.Controls.Add(this.ESN_Label);

            this.UnitInfo_GroupBox.Controls.Add(this.label5);

            this.UnitInfo_GroupBox.Controls.Add(this.RegistrationVersion_Label);

            this.UnitInfo_GroupBox.Controls.Add(this.ModelName_Label);

            this.UnitInfo_GroupBox.Controls.Add(this.label12);

            this.UnitInfo_GroupBox.Controls.Add(this.label13);

            this.UnitInfo_GroupBox.Location = new System.Drawing.Point(6, 12);

            this.UnitInfo_GroupBox.Name = "UnitInfo_GroupBox";

            this.UnitInfo_GroupBox.Size = new System.Drawing.Size(213, 163);

            this.UnitInfo_GroupBox.TabIndex = 0;

            this.UnitInfo_GroupBox.TabStop = false;

            this.UnitInfo_GroupBox.Text = "Unit Information";

            // 

            // ESN_Label

            // 

            this.ESN_Label.AutoSize = true;

            this.ESN_Label.Location = new System.Drawing.Point(48, 86);

            this.ESN_Label.Name = "ESN_Label";

            this.ESN_Label.Size = new System.Drawing.Size(106, 16);

            this.ESN_Label.TabIndex = 3;

            this.ESN_Label.Text = "xxxxxxxxxxxxxx";

            // 

            // label5

            // 

            this.label5.AutoSize = true;

            this.label5.Location = new System.Drawing.Point(22, 112);

            this.label5.Name = "label5";

            this.label5.Size = new System.Drawing.Size(124, 16);

            this.label5.TabIndex = 4;

            this.label5.Text = "Registration Version";

            // 

            // RegistrationVersion_Label

            // 

            this.RegistrationVersion_Label.AutoSize = true;

            this.RegistrationVersion_Label.Location = new System.Drawing.Point(48, 128);

            this.RegistrationVersion_Label.Name = "RegistrationVersion_Label";

            this.RegistrationVersion_Label.Size = new System.Drawing.Size(22, 16);

            this.RegistrationVersion_Label.TabIndex = 6;

            this.RegistrationVersion_Label.Text = "xx";

            // 

            // ModelName_Label

            // 

            this.ModelName_Label.AutoSize = true;

            this.ModelName_Label.Location = new System.Drawing.Point(48, 44);

            this.ModelName_Label.Name = "ModelName_Label";

            this.ModelName_Label.Size = new System.Drawing.Size(48, 16);

            this.ModelName_Label.TabIndex = 1;

            this.ModelName_Label.Text = "----------";

            // 

            // label12

            // 

            this.label12.AutoSize = true;

            this.label12.Location = new System.Drawing.Point(22, 70);

            this.label12.Name = "label12";

            this.label12.Size = new System.Drawing.Size(35, 16);

            this.label12.TabIndex = 2;

            this.label12.Text = "ESN";

            // 

            // label13

            // 

            this.label13.AutoSize = true;

            this.label13.Location = new System.Drawing.Point(22, 28);

            this.label13.Name = "label13";

            this.label13.Size = new System.Drawing.Size(81, 16);

            this.label13.TabIndex = 0;

            this.label13.Text = "Model Name";

            // 

            // HomePatrolInfoForm

            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize = new System.Drawing.Size(556, 187);

            this.Controls.Add(this.UnitInfo_GroupBox);

            this.Controls.Add(this.MicroSd_GroupBox);

            this.Controls.Add(this.Version_GroupBox);

            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;

            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);

            this.MaximizeBox = false;

            this.MinimizeBox = false;

            this.Name = "HomePatrolInfoForm";

            this.ShowIcon = false;

            this.ShowInTaskbar = false;

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;

            this.Text = "Scanner Information";

            this.Load += new System.EventHandler(this.HomePatrolInfoForm_Load);

            this.Version_GroupBox.ResumeLayout(false);

            this.Version_GroupBox.PerformLayout();

            this.MicroSd_GroupBox.ResumeLayout(false);

            this.MicroSd_GroupBox.PerformLayout();

            this.UnitInfo_GroupBox.ResumeLayout(false);

            this.UnitInfo_GroupBox.PerformLayout();

            this.ResumeLayout(false);



        }



        #endregion



    }

}

namespace Retro.CustomControl.Exporters
{
    partial class ExporterWwise
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_lblPojectPath;
        private System.Windows.Forms.TextBox m_txtProjectPath;
        private System.Windows.Forms.Button m_btnProjectPath;
        private System.Windows.Forms.Label m_lblAssetsOrganization;
        private System.Windows.Forms.Label m_lblWorkUnitName;
        private System.Windows.Forms.TextBox m_txtWorkUnitName;
        private System.Windows.Forms.Label m_lblContainerName;
        private System.Windows.Forms.TextBox m_txtContainerName;
        private System.Windows.Forms.Label m_lblContainerType;
        private System.Windows.Forms.ListBox m_lbxContainerType;
        private System.Windows.Forms.Label m_lblSoundProperties;
        private System.Windows.Forms.Label m_lblDefaultVoiceVolume;
        private System.Windows.Forms.NumericUpDown m_nudDefaultVoiceVolume;
        private System.Windows.Forms.Label m_lblDefaultVoicePitch;
        private System.Windows.Forms.NumericUpDown m_nudDefaultVoicePitch;
        private System.Windows.Forms.Label m_lblDefaultVoiceLowpass;
        private System.Windows.Forms.NumericUpDown m_nudDefaultVoiceLowpass;
        private System.Windows.Forms.Label m_lbldB;
        private System.Windows.Forms.Label m_lblCents;
        private System.Windows.Forms.Label m_lblPercentage;
        private System.Windows.Forms.CheckBox m_cbRunWwise;
        private System.Windows.Forms.Button m_btnCnacel;
        private System.Windows.Forms.Button m_btnOK;

        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblPojectPath = new System.Windows.Forms.Label();
            this.m_txtProjectPath = new System.Windows.Forms.TextBox();
            this.m_btnProjectPath = new System.Windows.Forms.Button();
            this.m_lblAssetsOrganization = new System.Windows.Forms.Label();
            this.m_lblWorkUnitName = new System.Windows.Forms.Label();
            this.m_txtWorkUnitName = new System.Windows.Forms.TextBox();
            this.m_lblContainerName = new System.Windows.Forms.Label();
            this.m_txtContainerName = new System.Windows.Forms.TextBox();
            this.m_lblContainerType = new System.Windows.Forms.Label();
            this.m_lbxContainerType = new System.Windows.Forms.ListBox();
            this.m_lblSoundProperties = new System.Windows.Forms.Label();
            this.m_lblDefaultVoiceVolume = new System.Windows.Forms.Label();
            this.m_nudDefaultVoiceVolume = new System.Windows.Forms.NumericUpDown();
            this.m_lblDefaultVoicePitch = new System.Windows.Forms.Label();
            this.m_nudDefaultVoicePitch = new System.Windows.Forms.NumericUpDown();
            this.m_lblDefaultVoiceLowpass = new System.Windows.Forms.Label();
            this.m_nudDefaultVoiceLowpass = new System.Windows.Forms.NumericUpDown();
            this.m_lbldB = new System.Windows.Forms.Label();
            this.m_lblCents = new System.Windows.Forms.Label();
            this.m_lblPercentage = new System.Windows.Forms.Label();
            this.m_cbRunWwise = new System.Windows.Forms.CheckBox();
            this.m_btnCnacel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDefaultVoiceVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDefaultVoicePitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDefaultVoiceLowpass)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblPojectPath
            // 
            this.m_lblPojectPath.AutoSize = true;
            this.m_lblPojectPath.Font = new System.Drawing.Font("FAMania", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblPojectPath.Location = new System.Drawing.Point(5, 7);
            this.m_lblPojectPath.Name = "m_lblPojectPath";
            this.m_lblPojectPath.Size = new System.Drawing.Size(182, 14);
            this.m_lblPojectPath.TabIndex = 0;
            this.m_lblPojectPath.Text = "Wwise Project";
            // 
            // m_txtProjectPath
            // 
            this.m_txtProjectPath.BackColor = System.Drawing.Color.DimGray;
            this.m_txtProjectPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtProjectPath.Font = new System.Drawing.Font("FAMania", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtProjectPath.ForeColor = System.Drawing.Color.White;
            this.m_txtProjectPath.Location = new System.Drawing.Point(193, 3);
            this.m_txtProjectPath.Name = "m_txtProjectPath";
            this.m_txtProjectPath.ReadOnly = true;
            this.m_txtProjectPath.Size = new System.Drawing.Size(364, 14);
            this.m_txtProjectPath.TabIndex = 1;
            this.m_txtProjectPath.TabStop = false;
            // 
            // m_btnProjectPath
            // 
            this.m_btnProjectPath.Location = new System.Drawing.Point(563, 3);
            this.m_btnProjectPath.Name = "m_btnProjectPath";
            this.m_btnProjectPath.Size = new System.Drawing.Size(14, 15);
            this.m_btnProjectPath.TabIndex = 2;
            this.m_btnProjectPath.Text = "...";
            this.m_btnProjectPath.UseVisualStyleBackColor = true;
            this.m_btnProjectPath.Click += new System.EventHandler(this.m_btnProject_Click);
            // 
            // m_lblAssetsOrganization
            // 
            this.m_lblAssetsOrganization.AutoSize = true;
            this.m_lblAssetsOrganization.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblAssetsOrganization.Location = new System.Drawing.Point(4, 48);
            this.m_lblAssetsOrganization.Name = "m_lblAssetsOrganization";
            this.m_lblAssetsOrganization.Size = new System.Drawing.Size(304, 16);
            this.m_lblAssetsOrganization.TabIndex = 5;
            this.m_lblAssetsOrganization.Text = "Assets Organization";
            // 
            // m_lblWorkUnitName
            // 
            this.m_lblWorkUnitName.AutoSize = true;
            this.m_lblWorkUnitName.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblWorkUnitName.Location = new System.Drawing.Point(12, 88);
            this.m_lblWorkUnitName.Name = "m_lblWorkUnitName";
            this.m_lblWorkUnitName.Size = new System.Drawing.Size(161, 12);
            this.m_lblWorkUnitName.TabIndex = 6;
            this.m_lblWorkUnitName.Text = "Work Unit Name";
            // 
            // m_txtWorkUnitName
            // 
            this.m_txtWorkUnitName.BackColor = System.Drawing.Color.DimGray;
            this.m_txtWorkUnitName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtWorkUnitName.Enabled = false;
            this.m_txtWorkUnitName.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtWorkUnitName.ForeColor = System.Drawing.Color.White;
            this.m_txtWorkUnitName.Location = new System.Drawing.Point(179, 81);
            this.m_txtWorkUnitName.Name = "m_txtWorkUnitName";
            this.m_txtWorkUnitName.Size = new System.Drawing.Size(285, 15);
            this.m_txtWorkUnitName.TabIndex = 7;
            this.m_txtWorkUnitName.Text = "sample work unit";
            this.m_txtWorkUnitName.TextChanged += new System.EventHandler(this.m_txtWorkUnitName_TextChanged);
            // 
            // m_lblContainerName
            // 
            this.m_lblContainerName.AutoSize = true;
            this.m_lblContainerName.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblContainerName.Location = new System.Drawing.Point(6, 117);
            this.m_lblContainerName.Name = "m_lblContainerName";
            this.m_lblContainerName.Size = new System.Drawing.Size(167, 12);
            this.m_lblContainerName.TabIndex = 8;
            this.m_lblContainerName.Text = "Container Name";
            // 
            // m_txtContainerName
            // 
            this.m_txtContainerName.BackColor = System.Drawing.Color.DimGray;
            this.m_txtContainerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtContainerName.Enabled = false;
            this.m_txtContainerName.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtContainerName.ForeColor = System.Drawing.Color.White;
            this.m_txtContainerName.Location = new System.Drawing.Point(179, 110);
            this.m_txtContainerName.Name = "m_txtContainerName";
            this.m_txtContainerName.Size = new System.Drawing.Size(285, 15);
            this.m_txtContainerName.TabIndex = 9;
            this.m_txtContainerName.Text = "sample container";
            this.m_txtContainerName.TextChanged += new System.EventHandler(this.m_txtContainerName_TextChanged);
            // 
            // m_lblContainerType
            // 
            this.m_lblContainerType.AutoSize = true;
            this.m_lblContainerType.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblContainerType.Location = new System.Drawing.Point(6, 145);
            this.m_lblContainerType.Name = "m_lblContainerType";
            this.m_lblContainerType.Size = new System.Drawing.Size(167, 12);
            this.m_lblContainerType.TabIndex = 10;
            this.m_lblContainerType.Text = "Container Type";
            // 
            // m_lbxContainerType
            // 
            this.m_lbxContainerType.Enabled = false;
            this.m_lbxContainerType.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxContainerType.FormattingEnabled = true;
            this.m_lbxContainerType.ItemHeight = 15;
            this.m_lbxContainerType.Location = new System.Drawing.Point(179, 141);
            this.m_lbxContainerType.Name = "m_lbxContainerType";
            this.m_lbxContainerType.Size = new System.Drawing.Size(285, 19);
            this.m_lbxContainerType.TabIndex = 11;
            // 
            // m_lblSoundProperties
            // 
            this.m_lblSoundProperties.AutoSize = true;
            this.m_lblSoundProperties.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblSoundProperties.Location = new System.Drawing.Point(4, 181);
            this.m_lblSoundProperties.Name = "m_lblSoundProperties";
            this.m_lblSoundProperties.Size = new System.Drawing.Size(256, 16);
            this.m_lblSoundProperties.TabIndex = 12;
            this.m_lblSoundProperties.Text = "Sound Properties";
            // 
            // m_lblDefaultVoiceVolume
            // 
            this.m_lblDefaultVoiceVolume.AutoSize = true;
            this.m_lblDefaultVoiceVolume.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblDefaultVoiceVolume.Location = new System.Drawing.Point(18, 222);
            this.m_lblDefaultVoiceVolume.Name = "m_lblDefaultVoiceVolume";
            this.m_lblDefaultVoiceVolume.Size = new System.Drawing.Size(233, 12);
            this.m_lblDefaultVoiceVolume.TabIndex = 13;
            this.m_lblDefaultVoiceVolume.Text = "Default Voice Volume";
            // 
            // m_nudDefaultVoiceVolume
            // 
            this.m_nudDefaultVoiceVolume.Enabled = false;
            this.m_nudDefaultVoiceVolume.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_nudDefaultVoiceVolume.Increment = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.m_nudDefaultVoiceVolume.Location = new System.Drawing.Point(257, 215);
            this.m_nudDefaultVoiceVolume.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.m_nudDefaultVoiceVolume.Minimum = new decimal(new int[] {
            96,
            0,
            0,
            -2147483648});
            this.m_nudDefaultVoiceVolume.Name = "m_nudDefaultVoiceVolume";
            this.m_nudDefaultVoiceVolume.Size = new System.Drawing.Size(190, 22);
            this.m_nudDefaultVoiceVolume.TabIndex = 14;
            // 
            // m_lblDefaultVoicePitch
            // 
            this.m_lblDefaultVoicePitch.AutoSize = true;
            this.m_lblDefaultVoicePitch.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblDefaultVoicePitch.Location = new System.Drawing.Point(30, 253);
            this.m_lblDefaultVoicePitch.Name = "m_lblDefaultVoicePitch";
            this.m_lblDefaultVoicePitch.Size = new System.Drawing.Size(221, 12);
            this.m_lblDefaultVoicePitch.TabIndex = 15;
            this.m_lblDefaultVoicePitch.Text = "Default Voice Pitch";
            // 
            // m_nudDefaultVoicePitch
            // 
            this.m_nudDefaultVoicePitch.Enabled = false;
            this.m_nudDefaultVoicePitch.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_nudDefaultVoicePitch.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_nudDefaultVoicePitch.Location = new System.Drawing.Point(257, 246);
            this.m_nudDefaultVoicePitch.Maximum = new decimal(new int[] {
            2400,
            0,
            0,
            0});
            this.m_nudDefaultVoicePitch.Minimum = new decimal(new int[] {
            2400,
            0,
            0,
            -2147483648});
            this.m_nudDefaultVoicePitch.Name = "m_nudDefaultVoicePitch";
            this.m_nudDefaultVoicePitch.Size = new System.Drawing.Size(190, 22);
            this.m_nudDefaultVoicePitch.TabIndex = 16;
            // 
            // m_lblDefaultVoiceLowpass
            // 
            this.m_lblDefaultVoiceLowpass.AutoSize = true;
            this.m_lblDefaultVoiceLowpass.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblDefaultVoiceLowpass.Location = new System.Drawing.Point(6, 283);
            this.m_lblDefaultVoiceLowpass.Name = "m_lblDefaultVoiceLowpass";
            this.m_lblDefaultVoiceLowpass.Size = new System.Drawing.Size(245, 12);
            this.m_lblDefaultVoiceLowpass.TabIndex = 17;
            this.m_lblDefaultVoiceLowpass.Text = "Default Voice Lowpass";
            // 
            // m_nudDefaultVoiceLowpass
            // 
            this.m_nudDefaultVoiceLowpass.Enabled = false;
            this.m_nudDefaultVoiceLowpass.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_nudDefaultVoiceLowpass.Location = new System.Drawing.Point(257, 276);
            this.m_nudDefaultVoiceLowpass.Name = "m_nudDefaultVoiceLowpass";
            this.m_nudDefaultVoiceLowpass.Size = new System.Drawing.Size(190, 22);
            this.m_nudDefaultVoiceLowpass.TabIndex = 18;
            // 
            // m_lbldB
            // 
            this.m_lbldB.AutoSize = true;
            this.m_lbldB.Font = new System.Drawing.Font("FAMania", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lbldB.Location = new System.Drawing.Point(451, 227);
            this.m_lbldB.Name = "m_lbldB";
            this.m_lbldB.Size = new System.Drawing.Size(21, 8);
            this.m_lbldB.TabIndex = 19;
            this.m_lbldB.Text = "dB";
            // 
            // m_lblCents
            // 
            this.m_lblCents.AutoSize = true;
            this.m_lblCents.Font = new System.Drawing.Font("FAMania", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCents.Location = new System.Drawing.Point(451, 258);
            this.m_lblCents.Name = "m_lblCents";
            this.m_lblCents.Size = new System.Drawing.Size(45, 8);
            this.m_lblCents.TabIndex = 20;
            this.m_lblCents.Text = "cents";
            // 
            // m_lblPercentage
            // 
            this.m_lblPercentage.AutoSize = true;
            this.m_lblPercentage.Font = new System.Drawing.Font("FAMania", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblPercentage.Location = new System.Drawing.Point(451, 288);
            this.m_lblPercentage.Name = "m_lblPercentage";
            this.m_lblPercentage.Size = new System.Drawing.Size(13, 8);
            this.m_lblPercentage.TabIndex = 21;
            this.m_lblPercentage.Text = "%";
            // 
            // m_cbRunWwise
            // 
            this.m_cbRunWwise.AutoSize = true;
            this.m_cbRunWwise.Font = new System.Drawing.Font("FAMania", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_cbRunWwise.Location = new System.Drawing.Point(4, 330);
            this.m_cbRunWwise.Name = "m_cbRunWwise";
            this.m_cbRunWwise.Size = new System.Drawing.Size(406, 15);
            this.m_cbRunWwise.TabIndex = 22;
            this.m_cbRunWwise.Text = "Run Wwise authoring tool after export";
            this.m_cbRunWwise.UseVisualStyleBackColor = true;
            // 
            // m_btnCnacel
            // 
            this.m_btnCnacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCnacel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCnacel.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnCnacel.Location = new System.Drawing.Point(485, 373);
            this.m_btnCnacel.Name = "m_btnCnacel";
            this.m_btnCnacel.Size = new System.Drawing.Size(100, 32);
            this.m_btnCnacel.TabIndex = 27;
            this.m_btnCnacel.Text = "Cancel";
            this.m_btnCnacel.UseVisualStyleBackColor = true;
            this.m_btnCnacel.Click += new System.EventHandler(this.m_btnCnacel_Click);
            // 
            // m_btnOK
            // 
            this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btnOK.Enabled = false;
            this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOK.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnOK.Location = new System.Drawing.Point(379, 373);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(100, 32);
            this.m_btnOK.TabIndex = 26;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // ExporterWwise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_btnCnacel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_cbRunWwise);
            this.Controls.Add(this.m_lblPercentage);
            this.Controls.Add(this.m_lblCents);
            this.Controls.Add(this.m_lbldB);
            this.Controls.Add(this.m_nudDefaultVoiceLowpass);
            this.Controls.Add(this.m_lblDefaultVoiceLowpass);
            this.Controls.Add(this.m_nudDefaultVoicePitch);
            this.Controls.Add(this.m_lblDefaultVoicePitch);
            this.Controls.Add(this.m_nudDefaultVoiceVolume);
            this.Controls.Add(this.m_lblDefaultVoiceVolume);
            this.Controls.Add(this.m_lblSoundProperties);
            this.Controls.Add(this.m_lbxContainerType);
            this.Controls.Add(this.m_lblContainerType);
            this.Controls.Add(this.m_txtContainerName);
            this.Controls.Add(this.m_lblContainerName);
            this.Controls.Add(this.m_txtWorkUnitName);
            this.Controls.Add(this.m_lblWorkUnitName);
            this.Controls.Add(this.m_lblAssetsOrganization);
            this.Controls.Add(this.m_btnProjectPath);
            this.Controls.Add(this.m_txtProjectPath);
            this.Controls.Add(this.m_lblPojectPath);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ExporterWwise";
            this.Size = new System.Drawing.Size(588, 408);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExporterWwise_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDefaultVoiceVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDefaultVoicePitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudDefaultVoiceLowpass)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

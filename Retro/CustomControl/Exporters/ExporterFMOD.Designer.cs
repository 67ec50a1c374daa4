namespace Retro.CustomControl.Exporters
{
    partial class ExporterFMOD
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblProjectPath = new System.Windows.Forms.Label();
            this.m_txtProjectPath = new System.Windows.Forms.TextBox();
            this.m_btnProjectPath = new System.Windows.Forms.Button();
            this.m_lblAssetsOrganization = new System.Windows.Forms.Label();
            this.m_lblExportMode = new System.Windows.Forms.Label();
            this.m_lbxExportMode = new System.Windows.Forms.ListBox();
            this.m_lblDestinationBnk = new System.Windows.Forms.Label();
            this.m_lbxDistinationBnk = new System.Windows.Forms.ListBox();
            this.m_lblAudioBinFolder = new System.Windows.Forms.Label();
            this.m_lbxAudioBinFolder = new System.Windows.Forms.ListBox();
            this.m_lblEventFolder = new System.Windows.Forms.Label();
            this.m_lbxEventFolder = new System.Windows.Forms.ListBox();
            this.m_lblEventPropaties = new System.Windows.Forms.Label();
            this.m_lblEventName = new System.Windows.Forms.Label();
            this.m_txtEventName = new System.Windows.Forms.TextBox();
            this.m_lblVolume = new System.Windows.Forms.Label();
            this.m_nudVolume = new System.Windows.Forms.NumericUpDown();
            this.m_lbldB = new System.Windows.Forms.Label();
            this.m_lblPitch = new System.Windows.Forms.Label();
            this.m_nudPitch = new System.Windows.Forms.NumericUpDown();
            this.m_lblSemitones = new System.Windows.Forms.Label();
            this.m_lblLooping = new System.Windows.Forms.Label();
            this.m_lblClipColor = new System.Windows.Forms.Label();
            this.m_lbxLooping = new System.Windows.Forms.ListBox();
            this.m_lbxClipColor = new System.Windows.Forms.ListBox();
            this.m_cbRunFMODStudio = new System.Windows.Forms.CheckBox();
            this.m_btnCnacel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudPitch)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblProjectPath
            // 
            this.m_lblProjectPath.AutoSize = true;
            this.m_lblProjectPath.Font = new System.Drawing.Font("FAMania", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblProjectPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblProjectPath.Location = new System.Drawing.Point(3, 5);
            this.m_lblProjectPath.Name = "m_lblProjectPath";
            this.m_lblProjectPath.Size = new System.Drawing.Size(259, 14);
            this.m_lblProjectPath.TabIndex = 0;
            this.m_lblProjectPath.Text = "FMOD Studio Project";
            // 
            // m_txtProjectPath
            // 
            this.m_txtProjectPath.BackColor = System.Drawing.Color.DimGray;
            this.m_txtProjectPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtProjectPath.Font = new System.Drawing.Font("FAMania", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtProjectPath.ForeColor = System.Drawing.Color.White;
            this.m_txtProjectPath.Location = new System.Drawing.Point(268, 3);
            this.m_txtProjectPath.Name = "m_txtProjectPath";
            this.m_txtProjectPath.ReadOnly = true;
            this.m_txtProjectPath.Size = new System.Drawing.Size(289, 13);
            this.m_txtProjectPath.TabIndex = 1;
            this.m_txtProjectPath.TabStop = false;
            // 
            // m_btnProjectPath
            // 
            this.m_btnProjectPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnProjectPath.Font = new System.Drawing.Font("FAMania", 3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnProjectPath.Location = new System.Drawing.Point(563, 3);
            this.m_btnProjectPath.Name = "m_btnProjectPath";
            this.m_btnProjectPath.Size = new System.Drawing.Size(13, 13);
            this.m_btnProjectPath.TabIndex = 2;
            this.m_btnProjectPath.Text = "...";
            this.m_btnProjectPath.UseVisualStyleBackColor = true;
            this.m_btnProjectPath.Click += new System.EventHandler(this.m_btnOpenProject_Click);
            // 
            // m_lblAssetsOrganization
            // 
            this.m_lblAssetsOrganization.AutoSize = true;
            this.m_lblAssetsOrganization.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblAssetsOrganization.Location = new System.Drawing.Point(4, 41);
            this.m_lblAssetsOrganization.Name = "m_lblAssetsOrganization";
            this.m_lblAssetsOrganization.Size = new System.Drawing.Size(304, 16);
            this.m_lblAssetsOrganization.TabIndex = 5;
            this.m_lblAssetsOrganization.Text = "Assets Organization";
            this.m_lblAssetsOrganization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblExportMode
            // 
            this.m_lblExportMode.AutoSize = true;
            this.m_lblExportMode.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblExportMode.Location = new System.Drawing.Point(65, 71);
            this.m_lblExportMode.Name = "m_lblExportMode";
            this.m_lblExportMode.Size = new System.Drawing.Size(131, 12);
            this.m_lblExportMode.TabIndex = 6;
            this.m_lblExportMode.Text = "Export Mode";
            this.m_lblExportMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxExportMode
            // 
            this.m_lbxExportMode.Enabled = false;
            this.m_lbxExportMode.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxExportMode.FormattingEnabled = true;
            this.m_lbxExportMode.ItemHeight = 15;
            this.m_lbxExportMode.Location = new System.Drawing.Point(202, 67);
            this.m_lbxExportMode.Name = "m_lbxExportMode";
            this.m_lbxExportMode.Size = new System.Drawing.Size(383, 19);
            this.m_lbxExportMode.TabIndex = 7;
            // 
            // m_lblDestinationBnk
            // 
            this.m_lblDestinationBnk.AutoSize = true;
            this.m_lblDestinationBnk.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblDestinationBnk.Location = new System.Drawing.Point(5, 96);
            this.m_lblDestinationBnk.Name = "m_lblDestinationBnk";
            this.m_lblDestinationBnk.Size = new System.Drawing.Size(191, 12);
            this.m_lblDestinationBnk.TabIndex = 8;
            this.m_lblDestinationBnk.Text = "Destination Bank";
            this.m_lblDestinationBnk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxDistinationBnk
            // 
            this.m_lbxDistinationBnk.Enabled = false;
            this.m_lbxDistinationBnk.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxDistinationBnk.FormattingEnabled = true;
            this.m_lbxDistinationBnk.ItemHeight = 15;
            this.m_lbxDistinationBnk.Location = new System.Drawing.Point(202, 92);
            this.m_lbxDistinationBnk.Name = "m_lbxDistinationBnk";
            this.m_lbxDistinationBnk.Size = new System.Drawing.Size(383, 19);
            this.m_lbxDistinationBnk.TabIndex = 9;
            // 
            // m_lblAudioBinFolder
            // 
            this.m_lblAudioBinFolder.AutoSize = true;
            this.m_lblAudioBinFolder.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAudioBinFolder.Location = new System.Drawing.Point(11, 121);
            this.m_lblAudioBinFolder.Name = "m_lblAudioBinFolder";
            this.m_lblAudioBinFolder.Size = new System.Drawing.Size(185, 12);
            this.m_lblAudioBinFolder.TabIndex = 10;
            this.m_lblAudioBinFolder.Text = "Audio Bin Folder";
            this.m_lblAudioBinFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxAudioBinFolder
            // 
            this.m_lbxAudioBinFolder.Enabled = false;
            this.m_lbxAudioBinFolder.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxAudioBinFolder.FormattingEnabled = true;
            this.m_lbxAudioBinFolder.ItemHeight = 15;
            this.m_lbxAudioBinFolder.Location = new System.Drawing.Point(202, 117);
            this.m_lbxAudioBinFolder.Name = "m_lbxAudioBinFolder";
            this.m_lbxAudioBinFolder.Size = new System.Drawing.Size(383, 19);
            this.m_lbxAudioBinFolder.TabIndex = 11;
            // 
            // m_lblEventFolder
            // 
            this.m_lblEventFolder.AutoSize = true;
            this.m_lblEventFolder.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblEventFolder.Location = new System.Drawing.Point(53, 146);
            this.m_lblEventFolder.Name = "m_lblEventFolder";
            this.m_lblEventFolder.Size = new System.Drawing.Size(143, 12);
            this.m_lblEventFolder.TabIndex = 12;
            this.m_lblEventFolder.Text = "Event Folder";
            this.m_lblEventFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxEventFolder
            // 
            this.m_lbxEventFolder.Enabled = false;
            this.m_lbxEventFolder.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxEventFolder.FormattingEnabled = true;
            this.m_lbxEventFolder.ItemHeight = 15;
            this.m_lbxEventFolder.Location = new System.Drawing.Point(202, 142);
            this.m_lbxEventFolder.Name = "m_lbxEventFolder";
            this.m_lbxEventFolder.Size = new System.Drawing.Size(383, 19);
            this.m_lbxEventFolder.TabIndex = 13;
            // 
            // m_lblEventPropaties
            // 
            this.m_lblEventPropaties.AutoSize = true;
            this.m_lblEventPropaties.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblEventPropaties.Location = new System.Drawing.Point(4, 186);
            this.m_lblEventPropaties.Name = "m_lblEventPropaties";
            this.m_lblEventPropaties.Size = new System.Drawing.Size(256, 16);
            this.m_lblEventPropaties.TabIndex = 14;
            this.m_lblEventPropaties.Text = "Event Properties";
            this.m_lblEventPropaties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblEventName
            // 
            this.m_lblEventName.AutoSize = true;
            this.m_lblEventName.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblEventName.Location = new System.Drawing.Point(70, 214);
            this.m_lblEventName.Name = "m_lblEventName";
            this.m_lblEventName.Size = new System.Drawing.Size(53, 12);
            this.m_lblEventName.TabIndex = 15;
            this.m_lblEventName.Text = "Name";
            this.m_lblEventName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_txtEventName
            // 
            this.m_txtEventName.BackColor = System.Drawing.Color.DimGray;
            this.m_txtEventName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtEventName.Enabled = false;
            this.m_txtEventName.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtEventName.ForeColor = System.Drawing.Color.White;
            this.m_txtEventName.Location = new System.Drawing.Point(129, 208);
            this.m_txtEventName.Name = "m_txtEventName";
            this.m_txtEventName.Size = new System.Drawing.Size(220, 12);
            this.m_txtEventName.TabIndex = 16;
            // 
            // m_lblVolume
            // 
            this.m_lblVolume.AutoSize = true;
            this.m_lblVolume.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblVolume.Location = new System.Drawing.Point(46, 244);
            this.m_lblVolume.Name = "m_lblVolume";
            this.m_lblVolume.Size = new System.Drawing.Size(77, 12);
            this.m_lblVolume.TabIndex = 17;
            this.m_lblVolume.Text = "Volume";
            this.m_lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_nudVolume
            // 
            this.m_nudVolume.Enabled = false;
            this.m_nudVolume.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_nudVolume.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_nudVolume.Location = new System.Drawing.Point(129, 236);
            this.m_nudVolume.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_nudVolume.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            -2147483648});
            this.m_nudVolume.Name = "m_nudVolume";
            this.m_nudVolume.Size = new System.Drawing.Size(122, 19);
            this.m_nudVolume.TabIndex = 18;
            this.m_nudVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudVolume.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // m_lbldB
            // 
            this.m_lbldB.AutoSize = true;
            this.m_lbldB.Font = new System.Drawing.Font("FAMania", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbldB.Location = new System.Drawing.Point(257, 248);
            this.m_lbldB.Name = "m_lbldB";
            this.m_lbldB.Size = new System.Drawing.Size(21, 8);
            this.m_lbldB.TabIndex = 19;
            this.m_lbldB.Text = "dB";
            this.m_lbldB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblPitch
            // 
            this.m_lblPitch.AutoSize = true;
            this.m_lblPitch.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblPitch.Location = new System.Drawing.Point(284, 244);
            this.m_lblPitch.Name = "m_lblPitch";
            this.m_lblPitch.Size = new System.Drawing.Size(65, 12);
            this.m_lblPitch.TabIndex = 20;
            this.m_lblPitch.Text = "Pitch";
            this.m_lblPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_nudPitch
            // 
            this.m_nudPitch.Enabled = false;
            this.m_nudPitch.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_nudPitch.Location = new System.Drawing.Point(355, 236);
            this.m_nudPitch.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.m_nudPitch.Minimum = new decimal(new int[] {
            24,
            0,
            0,
            -2147483648});
            this.m_nudPitch.Name = "m_nudPitch";
            this.m_nudPitch.Size = new System.Drawing.Size(122, 19);
            this.m_nudPitch.TabIndex = 21;
            this.m_nudPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudPitch.Value = new decimal(new int[] {
            24,
            0,
            0,
            0});
            // 
            // m_lblSemitones
            // 
            this.m_lblSemitones.AutoSize = true;
            this.m_lblSemitones.Font = new System.Drawing.Font("FAMania", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblSemitones.Location = new System.Drawing.Point(483, 248);
            this.m_lblSemitones.Name = "m_lblSemitones";
            this.m_lblSemitones.Size = new System.Drawing.Size(77, 8);
            this.m_lblSemitones.TabIndex = 22;
            this.m_lblSemitones.Text = "semitones";
            this.m_lblSemitones.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblLooping
            // 
            this.m_lblLooping.AutoSize = true;
            this.m_lblLooping.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblLooping.Location = new System.Drawing.Point(34, 282);
            this.m_lblLooping.Name = "m_lblLooping";
            this.m_lblLooping.Size = new System.Drawing.Size(89, 12);
            this.m_lblLooping.TabIndex = 23;
            this.m_lblLooping.Text = "Looping";
            this.m_lblLooping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lblClipColor
            // 
            this.m_lblClipColor.AutoSize = true;
            this.m_lblClipColor.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblClipColor.Location = new System.Drawing.Point(4, 307);
            this.m_lblClipColor.Name = "m_lblClipColor";
            this.m_lblClipColor.Size = new System.Drawing.Size(119, 12);
            this.m_lblClipColor.TabIndex = 25;
            this.m_lblClipColor.Text = "Clip Color";
            this.m_lblClipColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxLooping
            // 
            this.m_lbxLooping.Enabled = false;
            this.m_lbxLooping.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxLooping.FormattingEnabled = true;
            this.m_lbxLooping.ItemHeight = 15;
            this.m_lbxLooping.Location = new System.Drawing.Point(129, 278);
            this.m_lbxLooping.Name = "m_lbxLooping";
            this.m_lbxLooping.Size = new System.Drawing.Size(149, 19);
            this.m_lbxLooping.TabIndex = 24;
            // 
            // m_lbxClipColor
            // 
            this.m_lbxClipColor.Enabled = false;
            this.m_lbxClipColor.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxClipColor.FormattingEnabled = true;
            this.m_lbxClipColor.ItemHeight = 15;
            this.m_lbxClipColor.Location = new System.Drawing.Point(129, 303);
            this.m_lbxClipColor.Name = "m_lbxClipColor";
            this.m_lbxClipColor.Size = new System.Drawing.Size(149, 19);
            this.m_lbxClipColor.TabIndex = 26;
            // 
            // m_cbRunFMODStudio
            // 
            this.m_cbRunFMODStudio.AutoSize = true;
            this.m_cbRunFMODStudio.Font = new System.Drawing.Font("FAMania", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_cbRunFMODStudio.Location = new System.Drawing.Point(8, 338);
            this.m_cbRunFMODStudio.Name = "m_cbRunFMODStudio";
            this.m_cbRunFMODStudio.Size = new System.Drawing.Size(312, 15);
            this.m_cbRunFMODStudio.TabIndex = 27;
            this.m_cbRunFMODStudio.Text = "Run FMOD Studio after export";
            this.m_cbRunFMODStudio.UseVisualStyleBackColor = true;
            // 
            // m_btnCnacel
            // 
            this.m_btnCnacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCnacel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCnacel.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnCnacel.Location = new System.Drawing.Point(485, 373);
            this.m_btnCnacel.Name = "m_btnCnacel";
            this.m_btnCnacel.Size = new System.Drawing.Size(100, 32);
            this.m_btnCnacel.TabIndex = 29;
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
            this.m_btnOK.TabIndex = 28;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // ExporterFMOD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_btnCnacel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_cbRunFMODStudio);
            this.Controls.Add(this.m_lbxClipColor);
            this.Controls.Add(this.m_lbxLooping);
            this.Controls.Add(this.m_lblClipColor);
            this.Controls.Add(this.m_lblLooping);
            this.Controls.Add(this.m_lblSemitones);
            this.Controls.Add(this.m_nudPitch);
            this.Controls.Add(this.m_lblPitch);
            this.Controls.Add(this.m_lbldB);
            this.Controls.Add(this.m_nudVolume);
            this.Controls.Add(this.m_lblVolume);
            this.Controls.Add(this.m_txtEventName);
            this.Controls.Add(this.m_lblEventName);
            this.Controls.Add(this.m_lblEventPropaties);
            this.Controls.Add(this.m_lbxEventFolder);
            this.Controls.Add(this.m_lblEventFolder);
            this.Controls.Add(this.m_lbxAudioBinFolder);
            this.Controls.Add(this.m_lblAudioBinFolder);
            this.Controls.Add(this.m_lbxDistinationBnk);
            this.Controls.Add(this.m_lblDestinationBnk);
            this.Controls.Add(this.m_lbxExportMode);
            this.Controls.Add(this.m_lblExportMode);
            this.Controls.Add(this.m_lblAssetsOrganization);
            this.Controls.Add(this.m_btnProjectPath);
            this.Controls.Add(this.m_txtProjectPath);
            this.Controls.Add(this.m_lblProjectPath);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ExporterFMOD";
            this.Size = new System.Drawing.Size(588, 408);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExporterFMOD_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.m_nudVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudPitch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lblProjectPath;
        private System.Windows.Forms.TextBox m_txtProjectPath;
        private System.Windows.Forms.Button m_btnProjectPath;
        private System.Windows.Forms.Label m_lblAssetsOrganization;
        private System.Windows.Forms.Label m_lblExportMode;
        private System.Windows.Forms.ListBox m_lbxExportMode;
        private System.Windows.Forms.Label m_lblDestinationBnk;
        private System.Windows.Forms.ListBox m_lbxDistinationBnk;
        private System.Windows.Forms.Label m_lblAudioBinFolder;
        private System.Windows.Forms.ListBox m_lbxAudioBinFolder;
        private System.Windows.Forms.Label m_lblEventFolder;
        private System.Windows.Forms.ListBox m_lbxEventFolder;
        private System.Windows.Forms.Label m_lblEventPropaties;
        private System.Windows.Forms.Label m_lblEventName;
        private System.Windows.Forms.TextBox m_txtEventName;
        private System.Windows.Forms.Label m_lblVolume;
        private System.Windows.Forms.NumericUpDown m_nudVolume;
        private System.Windows.Forms.Label m_lbldB;
        private System.Windows.Forms.Label m_lblPitch;
        private System.Windows.Forms.NumericUpDown m_nudPitch;
        private System.Windows.Forms.Label m_lblSemitones;
        private System.Windows.Forms.Label m_lblLooping;
        private System.Windows.Forms.Label m_lblClipColor;
        private System.Windows.Forms.ListBox m_lbxLooping;
        private System.Windows.Forms.ListBox m_lbxClipColor;
        private System.Windows.Forms.CheckBox m_cbRunFMODStudio;
        private System.Windows.Forms.Button m_btnCnacel;
        private System.Windows.Forms.Button m_btnOK;
    }
}

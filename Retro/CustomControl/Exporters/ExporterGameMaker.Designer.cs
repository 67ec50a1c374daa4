namespace Retro.CustomControl.Exporters
{
    partial class ExporterGameMaker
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_lblProjectPath = new System.Windows.Forms.Label();
            this.m_txtProjectPath = new System.Windows.Forms.TextBox();
            this.m_btnProjectPath = new System.Windows.Forms.Button();
            this.m_lblAttributes = new System.Windows.Forms.Label();
            this.m_radioUncompNs = new System.Windows.Forms.RadioButton();
            this.m_radioCompNs = new System.Windows.Forms.RadioButton();
            this.m_radioUncompLoadNs = new System.Windows.Forms.RadioButton();
            this.m_radioCompStremed = new System.Windows.Forms.RadioButton();
            this.m_lblTargetOptions = new System.Windows.Forms.Label();
            this.m_lblSampleRate = new System.Windows.Forms.Label();
            this.m_lbxSampleRate = new System.Windows.Forms.ListBox();
            this.m_lblHz = new System.Windows.Forms.Label();
            this.m_lblBitRate = new System.Windows.Forms.Label();
            this.m_lbxBitRate = new System.Windows.Forms.ListBox();
            this.m_lblKbps = new System.Windows.Forms.Label();
            this.m_lblBitDepth = new System.Windows.Forms.Label();
            this.m_lbxBitDepth = new System.Windows.Forms.ListBox();
            this.m_lblType = new System.Windows.Forms.Label();
            this.m_lbxType = new System.Windows.Forms.ListBox();
            this.m_cbRunTool = new System.Windows.Forms.CheckBox();
            this.m_btnCnacel = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lblProjectPath
            // 
            this.m_lblProjectPath.AutoSize = true;
            this.m_lblProjectPath.Font = new System.Drawing.Font("FAMania", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblProjectPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblProjectPath.Location = new System.Drawing.Point(4, 5);
            this.m_lblProjectPath.Name = "m_lblProjectPath";
            this.m_lblProjectPath.Size = new System.Drawing.Size(238, 14);
            this.m_lblProjectPath.TabIndex = 1;
            this.m_lblProjectPath.Text = "GameMaker Project";
            // 
            // m_txtProjectPath
            // 
            this.m_txtProjectPath.BackColor = System.Drawing.Color.DimGray;
            this.m_txtProjectPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtProjectPath.Font = new System.Drawing.Font("FAMania", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtProjectPath.ForeColor = System.Drawing.Color.White;
            this.m_txtProjectPath.Location = new System.Drawing.Point(248, 3);
            this.m_txtProjectPath.Name = "m_txtProjectPath";
            this.m_txtProjectPath.ReadOnly = true;
            this.m_txtProjectPath.Size = new System.Drawing.Size(311, 14);
            this.m_txtProjectPath.TabIndex = 2;
            this.m_txtProjectPath.TabStop = false;
            // 
            // m_btnProjectPath
            // 
            this.m_btnProjectPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnProjectPath.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnProjectPath.Location = new System.Drawing.Point(563, 3);
            this.m_btnProjectPath.Name = "m_btnProjectPath";
            this.m_btnProjectPath.Size = new System.Drawing.Size(14, 14);
            this.m_btnProjectPath.TabIndex = 3;
            this.m_btnProjectPath.Text = "...";
            this.m_btnProjectPath.UseVisualStyleBackColor = true;
            // 
            // m_lblAttributes
            // 
            this.m_lblAttributes.AutoSize = true;
            this.m_lblAttributes.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblAttributes.Location = new System.Drawing.Point(3, 41);
            this.m_lblAttributes.Name = "m_lblAttributes";
            this.m_lblAttributes.Size = new System.Drawing.Size(168, 16);
            this.m_lblAttributes.TabIndex = 6;
            this.m_lblAttributes.Text = "Attributes";
            this.m_lblAttributes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_radioUncompNs
            // 
            this.m_radioUncompNs.AutoSize = true;
            this.m_radioUncompNs.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_radioUncompNs.Location = new System.Drawing.Point(7, 68);
            this.m_radioUncompNs.Name = "m_radioUncompNs";
            this.m_radioUncompNs.Size = new System.Drawing.Size(329, 16);
            this.m_radioUncompNs.TabIndex = 7;
            this.m_radioUncompNs.TabStop = true;
            this.m_radioUncompNs.Text = "Uncompressed - Not streamed";
            this.m_radioUncompNs.UseVisualStyleBackColor = true;
            // 
            // m_radioCompNs
            // 
            this.m_radioCompNs.AutoSize = true;
            this.m_radioCompNs.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_radioCompNs.Location = new System.Drawing.Point(7, 90);
            this.m_radioCompNs.Name = "m_radioCompNs";
            this.m_radioCompNs.Size = new System.Drawing.Size(305, 16);
            this.m_radioCompNs.TabIndex = 8;
            this.m_radioCompNs.TabStop = true;
            this.m_radioCompNs.Text = "Compressed - Not streamed";
            this.m_radioCompNs.UseVisualStyleBackColor = true;
            // 
            // m_radioUncompLoadNs
            // 
            this.m_radioUncompLoadNs.AutoSize = true;
            this.m_radioUncompLoadNs.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_radioUncompLoadNs.Location = new System.Drawing.Point(7, 112);
            this.m_radioUncompLoadNs.Name = "m_radioUncompLoadNs";
            this.m_radioUncompLoadNs.Size = new System.Drawing.Size(527, 16);
            this.m_radioUncompLoadNs.TabIndex = 9;
            this.m_radioUncompLoadNs.TabStop = true;
            this.m_radioUncompLoadNs.Text = "Compressed (Uncompress on load) - Not streamed";
            this.m_radioUncompLoadNs.UseVisualStyleBackColor = true;
            // 
            // m_radioCompStremed
            // 
            this.m_radioCompStremed.AutoSize = true;
            this.m_radioCompStremed.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_radioCompStremed.Location = new System.Drawing.Point(7, 134);
            this.m_radioCompStremed.Name = "m_radioCompStremed";
            this.m_radioCompStremed.Size = new System.Drawing.Size(263, 16);
            this.m_radioCompStremed.TabIndex = 10;
            this.m_radioCompStremed.TabStop = true;
            this.m_radioCompStremed.Text = "Compressed - Streamed";
            this.m_radioCompStremed.UseVisualStyleBackColor = true;
            // 
            // m_lblTargetOptions
            // 
            this.m_lblTargetOptions.AutoSize = true;
            this.m_lblTargetOptions.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblTargetOptions.Location = new System.Drawing.Point(3, 169);
            this.m_lblTargetOptions.Name = "m_lblTargetOptions";
            this.m_lblTargetOptions.Size = new System.Drawing.Size(224, 16);
            this.m_lblTargetOptions.TabIndex = 11;
            this.m_lblTargetOptions.Text = "Target Options";
            this.m_lblTargetOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblSampleRate
            // 
            this.m_lblSampleRate.AutoSize = true;
            this.m_lblSampleRate.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblSampleRate.Location = new System.Drawing.Point(5, 201);
            this.m_lblSampleRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_lblSampleRate.Name = "m_lblSampleRate";
            this.m_lblSampleRate.Size = new System.Drawing.Size(131, 12);
            this.m_lblSampleRate.TabIndex = 12;
            this.m_lblSampleRate.Text = "Sample Rate";
            this.m_lblSampleRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxSampleRate
            // 
            this.m_lbxSampleRate.Enabled = false;
            this.m_lbxSampleRate.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxSampleRate.ItemHeight = 12;
            this.m_lbxSampleRate.Location = new System.Drawing.Point(140, 215);
            this.m_lbxSampleRate.Margin = new System.Windows.Forms.Padding(2);
            this.m_lbxSampleRate.Name = "m_lbxSampleRate";
            this.m_lbxSampleRate.Size = new System.Drawing.Size(144, 16);
            this.m_lbxSampleRate.TabIndex = 13;
            // 
            // m_lblHz
            // 
            this.m_lblHz.AutoSize = true;
            this.m_lblHz.Font = new System.Drawing.Font("FAMania", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblHz.Location = new System.Drawing.Point(288, 206);
            this.m_lblHz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_lblHz.Name = "m_lblHz";
            this.m_lblHz.Size = new System.Drawing.Size(21, 8);
            this.m_lblHz.TabIndex = 14;
            this.m_lblHz.Text = "Hz";
            this.m_lblHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblBitRate
            // 
            this.m_lblBitRate.AutoSize = true;
            this.m_lblBitRate.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblBitRate.Location = new System.Drawing.Point(41, 224);
            this.m_lblBitRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_lblBitRate.Name = "m_lblBitRate";
            this.m_lblBitRate.Size = new System.Drawing.Size(95, 12);
            this.m_lblBitRate.TabIndex = 15;
            this.m_lblBitRate.Text = "Bit Rate";
            this.m_lblBitRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxBitRate
            // 
            this.m_lbxBitRate.Enabled = false;
            this.m_lbxBitRate.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxBitRate.ItemHeight = 12;
            this.m_lbxBitRate.Location = new System.Drawing.Point(140, 239);
            this.m_lbxBitRate.Margin = new System.Windows.Forms.Padding(2);
            this.m_lbxBitRate.Name = "m_lbxBitRate";
            this.m_lbxBitRate.Size = new System.Drawing.Size(144, 16);
            this.m_lbxBitRate.TabIndex = 16;
            // 
            // m_lblKbps
            // 
            this.m_lblKbps.AutoSize = true;
            this.m_lblKbps.Font = new System.Drawing.Font("FAMania", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblKbps.Location = new System.Drawing.Point(288, 229);
            this.m_lblKbps.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_lblKbps.Name = "m_lblKbps";
            this.m_lblKbps.Size = new System.Drawing.Size(37, 8);
            this.m_lblKbps.TabIndex = 17;
            this.m_lblKbps.Text = "kbps";
            this.m_lblKbps.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblBitDepth
            // 
            this.m_lblBitDepth.AutoSize = true;
            this.m_lblBitDepth.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblBitDepth.Location = new System.Drawing.Point(29, 247);
            this.m_lblBitDepth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_lblBitDepth.Name = "m_lblBitDepth";
            this.m_lblBitDepth.Size = new System.Drawing.Size(107, 12);
            this.m_lblBitDepth.TabIndex = 18;
            this.m_lblBitDepth.Text = "Bit Depth";
            this.m_lblBitDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxBitDepth
            // 
            this.m_lbxBitDepth.Enabled = false;
            this.m_lbxBitDepth.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxBitDepth.ItemHeight = 12;
            this.m_lbxBitDepth.Location = new System.Drawing.Point(140, 264);
            this.m_lbxBitDepth.Margin = new System.Windows.Forms.Padding(2);
            this.m_lbxBitDepth.Name = "m_lbxBitDepth";
            this.m_lbxBitDepth.Size = new System.Drawing.Size(144, 16);
            this.m_lbxBitDepth.TabIndex = 19;
            // 
            // m_lblType
            // 
            this.m_lblType.AutoSize = true;
            this.m_lblType.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblType.Location = new System.Drawing.Point(83, 270);
            this.m_lblType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_lblType.Name = "m_lblType";
            this.m_lblType.Size = new System.Drawing.Size(53, 12);
            this.m_lblType.TabIndex = 20;
            this.m_lblType.Text = "Type";
            this.m_lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_lbxType
            // 
            this.m_lbxType.Enabled = false;
            this.m_lbxType.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxType.ItemHeight = 12;
            this.m_lbxType.Location = new System.Drawing.Point(140, 289);
            this.m_lbxType.Margin = new System.Windows.Forms.Padding(2);
            this.m_lbxType.Name = "m_lbxType";
            this.m_lbxType.Size = new System.Drawing.Size(144, 16);
            this.m_lbxType.TabIndex = 21;
            // 
            // m_cbRunTool
            // 
            this.m_cbRunTool.AutoSize = true;
            this.m_cbRunTool.Font = new System.Drawing.Font("FAMania", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_cbRunTool.Location = new System.Drawing.Point(7, 310);
            this.m_cbRunTool.Margin = new System.Windows.Forms.Padding(2);
            this.m_cbRunTool.Name = "m_cbRunTool";
            this.m_cbRunTool.Size = new System.Drawing.Size(295, 15);
            this.m_cbRunTool.TabIndex = 22;
            this.m_cbRunTool.Text = "Run GameMaker after export";
            this.m_cbRunTool.UseVisualStyleBackColor = true;
            // 
            // m_btnCnacel
            // 
            this.m_btnCnacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCnacel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCnacel.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnCnacel.Location = new System.Drawing.Point(485, 375);
            this.m_btnCnacel.Margin = new System.Windows.Forms.Padding(2);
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
            this.m_btnOK.Location = new System.Drawing.Point(381, 375);
            this.m_btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(100, 32);
            this.m_btnOK.TabIndex = 26;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // ExporterGameMaker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_btnCnacel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_cbRunTool);
            this.Controls.Add(this.m_lbxType);
            this.Controls.Add(this.m_lblType);
            this.Controls.Add(this.m_lbxBitDepth);
            this.Controls.Add(this.m_lblBitDepth);
            this.Controls.Add(this.m_lblKbps);
            this.Controls.Add(this.m_lbxBitRate);
            this.Controls.Add(this.m_lblBitRate);
            this.Controls.Add(this.m_lblHz);
            this.Controls.Add(this.m_lbxSampleRate);
            this.Controls.Add(this.m_lblSampleRate);
            this.Controls.Add(this.m_lblTargetOptions);
            this.Controls.Add(this.m_radioCompStremed);
            this.Controls.Add(this.m_radioUncompLoadNs);
            this.Controls.Add(this.m_radioCompNs);
            this.Controls.Add(this.m_radioUncompNs);
            this.Controls.Add(this.m_lblAttributes);
            this.Controls.Add(this.m_btnProjectPath);
            this.Controls.Add(this.m_txtProjectPath);
            this.Controls.Add(this.m_lblProjectPath);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ExporterGameMaker";
            this.Size = new System.Drawing.Size(588, 409);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExporterGameMaker_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_lblProjectPath;
        private System.Windows.Forms.TextBox m_txtProjectPath;
        private System.Windows.Forms.Button m_btnProjectPath;
        private System.Windows.Forms.Label m_lblAttributes;
        private System.Windows.Forms.RadioButton m_radioUncompNs;
        private System.Windows.Forms.RadioButton m_radioCompNs;
        private System.Windows.Forms.RadioButton m_radioUncompLoadNs;
        private System.Windows.Forms.RadioButton m_radioCompStremed;
        private System.Windows.Forms.Label m_lblTargetOptions;
        private System.Windows.Forms.Label m_lblSampleRate;
        private System.Windows.Forms.ListBox m_lbxSampleRate;
        private System.Windows.Forms.Label m_lblHz;
        private System.Windows.Forms.Label m_lblBitRate;
        private System.Windows.Forms.ListBox m_lbxBitRate;
        private System.Windows.Forms.Label m_lblKbps;
        private System.Windows.Forms.Label m_lblBitDepth;
        private System.Windows.Forms.ListBox m_lbxBitDepth;
        private System.Windows.Forms.Label m_lblType;
        private System.Windows.Forms.ListBox m_lbxType;
        private System.Windows.Forms.CheckBox m_cbRunTool;
        private System.Windows.Forms.Button m_btnCnacel;
        private System.Windows.Forms.Button m_btnOK;
    }
}

namespace Retro.CustomControl.Exporters
{
	partial class ExporterADX2
	{
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>Clean up any resources being used.</summary>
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

		private void InitializeComponent()
		{
			this.m_lblProjectPath = new System.Windows.Forms.Label();
			this.m_txtProjectPath = new System.Windows.Forms.TextBox();
			this.m_btnProject = new System.Windows.Forms.Button();
			this.m_lblAssetsOrganization = new System.Windows.Forms.Label();
			this.m_lblObjCreated = new System.Windows.Forms.Label();
			this.m_lbxObjCreated = new System.Windows.Forms.ListBox();
			this.m_lblCueSheetName = new System.Windows.Forms.Label();
			this.m_txtCueSheetName = new System.Windows.Forms.TextBox();
			this.m_lblCueType = new System.Windows.Forms.Label();
			this.m_lbxCueType = new System.Windows.Forms.ListBox();
			this.m_lblCueProperties = new System.Windows.Forms.Label();
			this.m_lblVoiceBehaviour = new System.Windows.Forms.Label();
			this.m_lbxVoiceBehaviour = new System.Windows.Forms.ListBox();
			this.m_lblVolume = new System.Windows.Forms.Label();
			this.m_nudVolume = new System.Windows.Forms.NumericUpDown();
			this.m_lblRndVolume = new System.Windows.Forms.Label();
			this.m_nudRndVolume = new System.Windows.Forms.NumericUpDown();
			this.m_lblPitch = new System.Windows.Forms.Label();
			this.m_nudPitch = new System.Windows.Forms.NumericUpDown();
			this.m_lblRndPitch = new System.Windows.Forms.Label();
			this.m_nudRndPitch = new System.Windows.Forms.NumericUpDown();
			this.m_lblPitchCents = new System.Windows.Forms.Label();
			this.m_lblRndPitchCents = new System.Windows.Forms.Label();
			this.m_cbRunTool = new System.Windows.Forms.CheckBox();
			this.m_btnOK = new System.Windows.Forms.Button();
			this.m_btnCnacel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.m_nudVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudRndVolume)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudPitch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudRndPitch)).BeginInit();
			this.SuspendLayout();
			// 
			// m_lblProjectPath
			// 
			this.m_lblProjectPath.Font = new System.Drawing.Font("FAMania", 10F);
			this.m_lblProjectPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_lblProjectPath.Location = new System.Drawing.Point(5, 6);
			this.m_lblProjectPath.Name = "m_lblProjectPath";
			this.m_lblProjectPath.Size = new System.Drawing.Size(171, 15);
			this.m_lblProjectPath.TabIndex = 0;
			this.m_lblProjectPath.Text = "ADX2 Project";
			// 
			// m_txtProjectPath
			// 
			this.m_txtProjectPath.BackColor = System.Drawing.Color.DimGray;
			this.m_txtProjectPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtProjectPath.Font = new System.Drawing.Font("FAMania", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_txtProjectPath.ForeColor = System.Drawing.Color.White;
			this.m_txtProjectPath.Location = new System.Drawing.Point(182, 3);
			this.m_txtProjectPath.Name = "m_txtProjectPath";
			this.m_txtProjectPath.ReadOnly = true;
			this.m_txtProjectPath.Size = new System.Drawing.Size(374, 13);
			this.m_txtProjectPath.TabIndex = 1;
			this.m_txtProjectPath.TabStop = false;
			// 
			// m_btnProject
			// 
			this.m_btnProject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnProject.Font = new System.Drawing.Font("FAMania", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_btnProject.Location = new System.Drawing.Point(562, 3);
			this.m_btnProject.Name = "m_btnProject";
			this.m_btnProject.Size = new System.Drawing.Size(13, 13);
			this.m_btnProject.TabIndex = 2;
			this.m_btnProject.Text = "...";
			this.m_btnProject.UseVisualStyleBackColor = true;
			this.m_btnProject.Click += new System.EventHandler(this.m_btnProject_Click);
			// 
			// m_lblAssetsOrganization
			// 
			this.m_lblAssetsOrganization.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblAssetsOrganization.Location = new System.Drawing.Point(4, 55);
			this.m_lblAssetsOrganization.Name = "m_lblAssetsOrganization";
			this.m_lblAssetsOrganization.Size = new System.Drawing.Size(305, 19);
			this.m_lblAssetsOrganization.TabIndex = 0;
			this.m_lblAssetsOrganization.Text = "Assets Organization";
			this.m_lblAssetsOrganization.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_lblObjCreated
			// 
			this.m_lblObjCreated.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblObjCreated.Location = new System.Drawing.Point(6, 86);
			this.m_lblObjCreated.Name = "m_lblObjCreated";
			this.m_lblObjCreated.Size = new System.Drawing.Size(170, 15);
			this.m_lblObjCreated.TabIndex = 1;
			this.m_lblObjCreated.Text = "Object created";
			this.m_lblObjCreated.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_lbxObjCreated
			// 
			this.m_lbxObjCreated.Enabled = false;
			this.m_lbxObjCreated.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lbxObjCreated.ItemHeight = 12;
			this.m_lbxObjCreated.Location = new System.Drawing.Point(182, 81);
			this.m_lbxObjCreated.Name = "m_lbxObjCreated";
			this.m_lbxObjCreated.Size = new System.Drawing.Size(312, 16);
			this.m_lbxObjCreated.TabIndex = 5;
			// 
			// m_lblCueSheetName
			// 
			this.m_lblCueSheetName.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblCueSheetName.Location = new System.Drawing.Point(15, 111);
			this.m_lblCueSheetName.Name = "m_lblCueSheetName";
			this.m_lblCueSheetName.Size = new System.Drawing.Size(161, 15);
			this.m_lblCueSheetName.TabIndex = 6;
			this.m_lblCueSheetName.Text = "Cue sheet name";
			this.m_lblCueSheetName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_txtCueSheetName
			// 
			this.m_txtCueSheetName.BackColor = System.Drawing.Color.DimGray;
			this.m_txtCueSheetName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_txtCueSheetName.Enabled = false;
			this.m_txtCueSheetName.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_txtCueSheetName.ForeColor = System.Drawing.Color.White;
			this.m_txtCueSheetName.Location = new System.Drawing.Point(182, 106);
			this.m_txtCueSheetName.Name = "m_txtCueSheetName";
			this.m_txtCueSheetName.Size = new System.Drawing.Size(312, 12);
			this.m_txtCueSheetName.TabIndex = 7;
			this.m_txtCueSheetName.TextChanged += new System.EventHandler(this.m_txtCueSheetName_TextChanged);
			// 
			// m_lblCueType
			// 
			this.m_lblCueType.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblCueType.Location = new System.Drawing.Point(68, 137);
			this.m_lblCueType.Name = "m_lblCueType";
			this.m_lblCueType.Size = new System.Drawing.Size(108, 15);
			this.m_lblCueType.TabIndex = 8;
			this.m_lblCueType.Text = "Cue type";
			this.m_lblCueType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_lbxCueType
			// 
			this.m_lbxCueType.Enabled = false;
			this.m_lbxCueType.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lbxCueType.FormattingEnabled = true;
			this.m_lbxCueType.ItemHeight = 12;
			this.m_lbxCueType.Location = new System.Drawing.Point(182, 134);
			this.m_lbxCueType.Name = "m_lbxCueType";
			this.m_lbxCueType.Size = new System.Drawing.Size(312, 16);
			this.m_lbxCueType.TabIndex = 9;
			// 
			// m_lblCueProperties
			// 
			this.m_lblCueProperties.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblCueProperties.Location = new System.Drawing.Point(5, 172);
			this.m_lblCueProperties.Name = "m_lblCueProperties";
			this.m_lblCueProperties.Size = new System.Drawing.Size(227, 19);
			this.m_lblCueProperties.TabIndex = 10;
			this.m_lblCueProperties.Text = "Cue Properties";
			this.m_lblCueProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_lblVoiceBehaviour
			// 
			this.m_lblVoiceBehaviour.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblVoiceBehaviour.Location = new System.Drawing.Point(6, 204);
			this.m_lblVoiceBehaviour.Name = "m_lblVoiceBehaviour";
			this.m_lblVoiceBehaviour.Size = new System.Drawing.Size(185, 15);
			this.m_lblVoiceBehaviour.TabIndex = 11;
			this.m_lblVoiceBehaviour.Text = "Voice behaviour";
			this.m_lblVoiceBehaviour.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_lbxVoiceBehaviour
			// 
			this.m_lbxVoiceBehaviour.Enabled = false;
			this.m_lbxVoiceBehaviour.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lbxVoiceBehaviour.FormattingEnabled = true;
			this.m_lbxVoiceBehaviour.ItemHeight = 12;
			this.m_lbxVoiceBehaviour.Location = new System.Drawing.Point(197, 204);
			this.m_lbxVoiceBehaviour.Name = "m_lbxVoiceBehaviour";
			this.m_lbxVoiceBehaviour.Size = new System.Drawing.Size(328, 16);
			this.m_lbxVoiceBehaviour.TabIndex = 12;
			// 
			// m_lblVolume
			// 
			this.m_lblVolume.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblVolume.Location = new System.Drawing.Point(25, 245);
			this.m_lblVolume.Name = "m_lblVolume";
			this.m_lblVolume.Size = new System.Drawing.Size(104, 15);
			this.m_lblVolume.TabIndex = 13;
			this.m_lblVolume.Text = "Volume";
			this.m_lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_nudVolume
			// 
			this.m_nudVolume.DecimalPlaces = 2;
			this.m_nudVolume.Enabled = false;
			this.m_nudVolume.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_nudVolume.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.m_nudVolume.Location = new System.Drawing.Point(135, 239);
			this.m_nudVolume.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.m_nudVolume.Name = "m_nudVolume";
			this.m_nudVolume.Size = new System.Drawing.Size(122, 19);
			this.m_nudVolume.TabIndex = 14;
			this.m_nudVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_nudVolume.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// m_lblRndVolume
			// 
			this.m_lblRndVolume.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblRndVolume.Location = new System.Drawing.Point(6, 279);
			this.m_lblRndVolume.Name = "m_lblRndVolume";
			this.m_lblRndVolume.Size = new System.Drawing.Size(123, 15);
			this.m_lblRndVolume.TabIndex = 15;
			this.m_lblRndVolume.Text = "Rnd Volume";
			this.m_lblRndVolume.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_nudRndVolume
			// 
			this.m_nudRndVolume.DecimalPlaces = 2;
			this.m_nudRndVolume.Enabled = false;
			this.m_nudRndVolume.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_nudRndVolume.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.m_nudRndVolume.Location = new System.Drawing.Point(135, 273);
			this.m_nudRndVolume.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
			this.m_nudRndVolume.Name = "m_nudRndVolume";
			this.m_nudRndVolume.Size = new System.Drawing.Size(122, 19);
			this.m_nudRndVolume.TabIndex = 16;
			this.m_nudRndVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_lblPitch
			// 
			this.m_lblPitch.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblPitch.Location = new System.Drawing.Point(302, 245);
			this.m_lblPitch.Name = "m_lblPitch";
			this.m_lblPitch.Size = new System.Drawing.Size(70, 15);
			this.m_lblPitch.TabIndex = 17;
			this.m_lblPitch.Text = "Pitch";
			this.m_lblPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_nudPitch
			// 
			this.m_nudPitch.Enabled = false;
			this.m_nudPitch.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_nudPitch.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_nudPitch.Location = new System.Drawing.Point(378, 239);
			this.m_nudPitch.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.m_nudPitch.Minimum = new decimal(new int[] { 1200, 0, 0, -2147483648 });
			this.m_nudPitch.Name = "m_nudPitch";
			this.m_nudPitch.Size = new System.Drawing.Size(122, 19);
			this.m_nudPitch.TabIndex = 18;
			this.m_nudPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_lblRndPitch
			// 
			this.m_lblRndPitch.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblRndPitch.Location = new System.Drawing.Point(263, 279);
			this.m_lblRndPitch.Name = "m_lblRndPitch";
			this.m_lblRndPitch.Size = new System.Drawing.Size(109, 15);
			this.m_lblRndPitch.TabIndex = 19;
			this.m_lblRndPitch.Text = "Rnd Pitch";
			this.m_lblRndPitch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_nudRndPitch
			// 
			this.m_nudRndPitch.Enabled = false;
			this.m_nudRndPitch.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_nudRndPitch.Increment = new decimal(new int[] { 100, 0, 0, 0 });
			this.m_nudRndPitch.Location = new System.Drawing.Point(378, 273);
			this.m_nudRndPitch.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
			this.m_nudRndPitch.Minimum = new decimal(new int[] { 1200, 0, 0, -2147483648 });
			this.m_nudRndPitch.Name = "m_nudRndPitch";
			this.m_nudRndPitch.Size = new System.Drawing.Size(122, 19);
			this.m_nudRndPitch.TabIndex = 20;
			this.m_nudRndPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_lblPitchCents
			// 
			this.m_lblPitchCents.Font = new System.Drawing.Font("FAMania", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblPitchCents.Location = new System.Drawing.Point(506, 249);
			this.m_lblPitchCents.Name = "m_lblPitchCents";
			this.m_lblPitchCents.Size = new System.Drawing.Size(43, 15);
			this.m_lblPitchCents.TabIndex = 21;
			this.m_lblPitchCents.Text = "cents";
			this.m_lblPitchCents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_lblRndPitchCents
			// 
			this.m_lblRndPitchCents.Font = new System.Drawing.Font("FAMania", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_lblRndPitchCents.Location = new System.Drawing.Point(506, 283);
			this.m_lblRndPitchCents.Name = "m_lblRndPitchCents";
			this.m_lblRndPitchCents.Size = new System.Drawing.Size(43, 15);
			this.m_lblRndPitchCents.TabIndex = 22;
			this.m_lblRndPitchCents.Text = "cents";
			this.m_lblRndPitchCents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_cbRunTool
			// 
			this.m_cbRunTool.Font = new System.Drawing.Font("FAMania", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cbRunTool.Location = new System.Drawing.Point(8, 318);
			this.m_cbRunTool.Name = "m_cbRunTool";
			this.m_cbRunTool.Size = new System.Drawing.Size(348, 19);
			this.m_cbRunTool.TabIndex = 23;
			this.m_cbRunTool.Text = "Run AtomCraft tool after export";
			this.m_cbRunTool.UseVisualStyleBackColor = true;
			// 
			// m_btnOK
			// 
			this.m_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOK.Enabled = false;
			this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnOK.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_btnOK.Location = new System.Drawing.Point(379, 374);
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.Size = new System.Drawing.Size(100, 32);
			this.m_btnOK.TabIndex = 24;
			this.m_btnOK.Text = "OK";
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
			// 
			// m_btnCnacel
			// 
			this.m_btnCnacel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCnacel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_btnCnacel.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_btnCnacel.Location = new System.Drawing.Point(485, 374);
			this.m_btnCnacel.Name = "m_btnCnacel";
			this.m_btnCnacel.Size = new System.Drawing.Size(100, 32);
			this.m_btnCnacel.TabIndex = 25;
			this.m_btnCnacel.Text = "Cancel";
			this.m_btnCnacel.UseVisualStyleBackColor = true;
			this.m_btnCnacel.Click += new System.EventHandler(this.m_btnCnacel_Click);
			// 
			// ExporterADX2
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.m_btnCnacel);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_cbRunTool);
			this.Controls.Add(this.m_lblRndPitchCents);
			this.Controls.Add(this.m_lblPitchCents);
			this.Controls.Add(this.m_nudRndPitch);
			this.Controls.Add(this.m_lblRndPitch);
			this.Controls.Add(this.m_nudPitch);
			this.Controls.Add(this.m_lblPitch);
			this.Controls.Add(this.m_nudRndVolume);
			this.Controls.Add(this.m_lblRndVolume);
			this.Controls.Add(this.m_nudVolume);
			this.Controls.Add(this.m_lblVolume);
			this.Controls.Add(this.m_lbxVoiceBehaviour);
			this.Controls.Add(this.m_lblVoiceBehaviour);
			this.Controls.Add(this.m_lblCueProperties);
			this.Controls.Add(this.m_lbxCueType);
			this.Controls.Add(this.m_lblCueType);
			this.Controls.Add(this.m_txtCueSheetName);
			this.Controls.Add(this.m_lblCueSheetName);
			this.Controls.Add(this.m_lbxObjCreated);
			this.Controls.Add(this.m_lblObjCreated);
			this.Controls.Add(this.m_lblAssetsOrganization);
			this.Controls.Add(this.m_btnProject);
			this.Controls.Add(this.m_txtProjectPath);
			this.Controls.Add(this.m_lblProjectPath);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "ExporterADX2";
			this.Size = new System.Drawing.Size(588, 409);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExporterADX2_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.m_nudVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudRndVolume)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudPitch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_nudRndPitch)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label m_lblProjectPath;
		private System.Windows.Forms.TextBox m_txtProjectPath;
		private System.Windows.Forms.Button m_btnProject;
		private System.Windows.Forms.Label m_lblAssetsOrganization;
		private System.Windows.Forms.Label m_lblObjCreated;
		private System.Windows.Forms.ListBox m_lbxObjCreated;
		private System.Windows.Forms.Label m_lblCueSheetName;
		private System.Windows.Forms.TextBox m_txtCueSheetName;
		private System.Windows.Forms.Label m_lblCueType;
		private System.Windows.Forms.ListBox m_lbxCueType;
		private System.Windows.Forms.Label m_lblCueProperties;
		private System.Windows.Forms.Label m_lblVoiceBehaviour;
		private System.Windows.Forms.ListBox m_lbxVoiceBehaviour;
		private System.Windows.Forms.Label m_lblVolume;
		private System.Windows.Forms.NumericUpDown m_nudVolume;
		private System.Windows.Forms.Label m_lblRndVolume;
		private System.Windows.Forms.NumericUpDown m_nudRndVolume;
		private System.Windows.Forms.Label m_lblPitch;
		private System.Windows.Forms.NumericUpDown m_nudPitch;
		private System.Windows.Forms.Label m_lblRndPitch;
		private System.Windows.Forms.NumericUpDown m_nudRndPitch;
		private System.Windows.Forms.Label m_lblPitchCents;
		private System.Windows.Forms.Label m_lblRndPitchCents;
		private System.Windows.Forms.CheckBox m_cbRunTool;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnCnacel;
	}
}

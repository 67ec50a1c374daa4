namespace Retro.CustomControl.Settings
{
  partial class Setting2
  {
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary> 
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.m_lblDefaultExporter = new System.Windows.Forms.Label();
      this.m_lbxDefaultExporter = new System.Windows.Forms.ListBox();
      this.m_lblADX2Path = new System.Windows.Forms.Label();
      this.m_lblFMODPath = new System.Windows.Forms.Label();
      this.m_lblWwisePath = new System.Windows.Forms.Label();
      this.m_txtADX2Path = new System.Windows.Forms.TextBox();
      this.m_txtFMODPath = new System.Windows.Forms.TextBox();
      this.m_txtWisePath = new System.Windows.Forms.TextBox();
      this.m_btnADXPAth = new System.Windows.Forms.Button();
      this.m_btnFMODPath = new System.Windows.Forms.Button();
      this.m_btnWwisePath = new System.Windows.Forms.Button();
      this.m_lblGameMakerPath = new System.Windows.Forms.Label();
      this.m_txtGameMaker = new System.Windows.Forms.TextBox();
      this.m_btnGameMakerPath = new System.Windows.Forms.Button();
      this.m_lblExecutablePath = new System.Windows.Forms.Label();
      this.SuspendLayout();
      this.m_lblDefaultExporter.AutoSize = true;
      this.m_lblDefaultExporter.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblDefaultExporter.ForeColor = System.Drawing.Color.White;
      this.m_lblDefaultExporter.Location = new System.Drawing.Point(3, 25);
      this.m_lblDefaultExporter.Name = "m_lblDefaultExporter";
      this.m_lblDefaultExporter.Size = new System.Drawing.Size(261, 21);
      this.m_lblDefaultExporter.TabIndex = 0;
      this.m_lblDefaultExporter.Text = "Default exporter";
      this.m_lblDefaultExporter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.m_lblDefaultExporter.UseCompatibleTextRendering = true;
      this.m_lbxDefaultExporter.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lbxDefaultExporter.FormattingEnabled = true;
      this.m_lbxDefaultExporter.ItemHeight = 12;
      this.m_lbxDefaultExporter.Location = new System.Drawing.Point(6, 57);
      this.m_lbxDefaultExporter.Name = "m_lbxDefaultExporter";
      this.m_lbxDefaultExporter.Size = new System.Drawing.Size(342, 28);
      this.m_lbxDefaultExporter.TabIndex = 1;
      this.m_lblADX2Path.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_lblADX2Path.ForeColor = System.Drawing.Color.White;
      this.m_lblADX2Path.Location = new System.Drawing.Point(6, 138);
      this.m_lblADX2Path.Name = "m_lblADX2Path";
      this.m_lblADX2Path.Size = new System.Drawing.Size(136, 19);
      this.m_lblADX2Path.TabIndex = 2;
      this.m_lblADX2Path.Text = "ADX2";
      this.m_lblADX2Path.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.m_lblADX2Path.UseCompatibleTextRendering = true;
      this.m_lblFMODPath.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_lblFMODPath.ForeColor = System.Drawing.Color.White;
      this.m_lblFMODPath.Location = new System.Drawing.Point(6, 166);
      this.m_lblFMODPath.Name = "m_lblFMODPath";
      this.m_lblFMODPath.Size = new System.Drawing.Size(136, 19);
      this.m_lblFMODPath.TabIndex = 3;
      this.m_lblFMODPath.Text = "FMOD Studio";
      this.m_lblFMODPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.m_lblFMODPath.UseCompatibleTextRendering = true;
      this.m_lblWwisePath.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_lblWwisePath.ForeColor = System.Drawing.Color.White;
      this.m_lblWwisePath.Location = new System.Drawing.Point(6, 194);
      this.m_lblWwisePath.Name = "m_lblWwisePath";
      this.m_lblWwisePath.Size = new System.Drawing.Size(136, 19);
      this.m_lblWwisePath.TabIndex = 4;
      this.m_lblWwisePath.Text = "Wwise";
      this.m_lblWwisePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.m_lblWwisePath.UseCompatibleTextRendering = true;
      this.m_txtADX2Path.BackColor = System.Drawing.Color.DimGray;
      this.m_txtADX2Path.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_txtADX2Path.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_txtADX2Path.ForeColor = System.Drawing.Color.White;
      this.m_txtADX2Path.Location = new System.Drawing.Point(148, 135);
      this.m_txtADX2Path.Name = "m_txtADX2Path";
      this.m_txtADX2Path.ReadOnly = true;
      this.m_txtADX2Path.ShortcutsEnabled = false;
      this.m_txtADX2Path.Size = new System.Drawing.Size(390, 15);
      this.m_txtADX2Path.TabIndex = 5;
      this.m_txtADX2Path.TabStop = false;
      this.m_txtADX2Path.WordWrap = false;
      this.m_txtADX2Path.Click += new System.EventHandler(this.TextBox_Click);
      this.m_txtADX2Path.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseMove);
      this.m_txtFMODPath.BackColor = System.Drawing.Color.DimGray;
      this.m_txtFMODPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_txtFMODPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_txtFMODPath.ForeColor = System.Drawing.Color.White;
      this.m_txtFMODPath.Location = new System.Drawing.Point(148, 163);
      this.m_txtFMODPath.Name = "m_txtFMODPath";
      this.m_txtFMODPath.ReadOnly = true;
      this.m_txtFMODPath.ShortcutsEnabled = false;
      this.m_txtFMODPath.Size = new System.Drawing.Size(390, 15);
      this.m_txtFMODPath.TabIndex = 6;
      this.m_txtFMODPath.TabStop = false;
      this.m_txtFMODPath.WordWrap = false;
      this.m_txtFMODPath.Click += new System.EventHandler(this.TextBox_Click);
      this.m_txtFMODPath.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseMove);
      this.m_txtWisePath.BackColor = System.Drawing.Color.DimGray;
      this.m_txtWisePath.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_txtWisePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_txtWisePath.ForeColor = System.Drawing.Color.White;
      this.m_txtWisePath.Location = new System.Drawing.Point(148, 191);
      this.m_txtWisePath.Name = "m_txtWisePath";
      this.m_txtWisePath.ReadOnly = true;
      this.m_txtWisePath.ShortcutsEnabled = false;
      this.m_txtWisePath.Size = new System.Drawing.Size(390, 15);
      this.m_txtWisePath.TabIndex = 7;
      this.m_txtWisePath.TabStop = false;
      this.m_txtWisePath.WordWrap = false;
      this.m_txtWisePath.Click += new System.EventHandler(this.TextBox_Click);
      this.m_txtWisePath.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseMove);
      this.m_btnADXPAth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.m_btnADXPAth.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_btnADXPAth.ForeColor = System.Drawing.Color.White;
      this.m_btnADXPAth.Location = new System.Drawing.Point(544, 135);
      this.m_btnADXPAth.Name = "m_btnADXPAth";
      this.m_btnADXPAth.Size = new System.Drawing.Size(20, 20);
      this.m_btnADXPAth.TabIndex = 8;
      this.m_btnADXPAth.Text = "...";
      this.m_btnADXPAth.UseVisualStyleBackColor = true;
      this.m_btnADXPAth.Click += new System.EventHandler(this.m_btnADXPAth_Click);
      this.m_btnFMODPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.m_btnFMODPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_btnFMODPath.ForeColor = System.Drawing.Color.White;
      this.m_btnFMODPath.Location = new System.Drawing.Point(544, 163);
      this.m_btnFMODPath.Name = "m_btnFMODPath";
      this.m_btnFMODPath.Size = new System.Drawing.Size(20, 20);
      this.m_btnFMODPath.TabIndex = 9;
      this.m_btnFMODPath.Text = "...";
      this.m_btnFMODPath.UseVisualStyleBackColor = true;
      this.m_btnFMODPath.Click += new System.EventHandler(this.m_btnFMODPath_Click);
      this.m_btnWwisePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.m_btnWwisePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_btnWwisePath.ForeColor = System.Drawing.Color.White;
      this.m_btnWwisePath.Location = new System.Drawing.Point(544, 191);
      this.m_btnWwisePath.Name = "m_btnWwisePath";
      this.m_btnWwisePath.Size = new System.Drawing.Size(20, 20);
      this.m_btnWwisePath.TabIndex = 10;
      this.m_btnWwisePath.Text = "...";
      this.m_btnWwisePath.UseVisualStyleBackColor = true;
      this.m_btnWwisePath.Click += new System.EventHandler(this.m_btnWwisePath_Click);
      this.m_lblGameMakerPath.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_lblGameMakerPath.ForeColor = System.Drawing.Color.White;
      this.m_lblGameMakerPath.Location = new System.Drawing.Point(6, 222);
      this.m_lblGameMakerPath.Name = "m_lblGameMakerPath";
      this.m_lblGameMakerPath.Size = new System.Drawing.Size(136, 19);
      this.m_lblGameMakerPath.TabIndex = 11;
      this.m_lblGameMakerPath.Text = "GameMaker";
      this.m_lblGameMakerPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.m_lblGameMakerPath.UseCompatibleTextRendering = true;
      this.m_txtGameMaker.BackColor = System.Drawing.Color.DimGray;
      this.m_txtGameMaker.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.m_txtGameMaker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_txtGameMaker.ForeColor = System.Drawing.Color.White;
      this.m_txtGameMaker.Location = new System.Drawing.Point(148, 219);
      this.m_txtGameMaker.Name = "m_txtGameMaker";
      this.m_txtGameMaker.ReadOnly = true;
      this.m_txtGameMaker.ShortcutsEnabled = false;
      this.m_txtGameMaker.Size = new System.Drawing.Size(390, 15);
      this.m_txtGameMaker.TabIndex = 12;
      this.m_txtGameMaker.TabStop = false;
      this.m_txtGameMaker.WordWrap = false;
      this.m_btnGameMakerPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.m_btnGameMakerPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.m_btnGameMakerPath.ForeColor = System.Drawing.Color.White;
      this.m_btnGameMakerPath.Location = new System.Drawing.Point(544, 219);
      this.m_btnGameMakerPath.Name = "m_btnGameMakerPath";
      this.m_btnGameMakerPath.Size = new System.Drawing.Size(20, 20);
      this.m_btnGameMakerPath.TabIndex = 13;
      this.m_btnGameMakerPath.Text = "...";
      this.m_btnGameMakerPath.UseVisualStyleBackColor = true;
      this.m_btnGameMakerPath.Click += new System.EventHandler(this.m_btnGameMakerPath_Click);
      this.m_lblExecutablePath.AutoSize = true;
      this.m_lblExecutablePath.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_lblExecutablePath.ForeColor = System.Drawing.Color.White;
      this.m_lblExecutablePath.Location = new System.Drawing.Point(3, 103);
      this.m_lblExecutablePath.Name = "m_lblExecutablePath";
      this.m_lblExecutablePath.Size = new System.Drawing.Size(261, 21);
      this.m_lblExecutablePath.TabIndex = 14;
      this.m_lblExecutablePath.Text = "Middleware Paths";
      this.m_lblExecutablePath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.m_lblExecutablePath.UseCompatibleTextRendering = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.Black;
      this.Controls.Add(this.m_lblExecutablePath);
      this.Controls.Add(this.m_btnGameMakerPath);
      this.Controls.Add(this.m_txtGameMaker);
      this.Controls.Add(this.m_lblGameMakerPath);
      this.Controls.Add(this.m_btnWwisePath);
      this.Controls.Add(this.m_btnFMODPath);
      this.Controls.Add(this.m_btnADXPAth);
      this.Controls.Add(this.m_txtWisePath);
      this.Controls.Add(this.m_txtFMODPath);
      this.Controls.Add(this.m_txtADX2Path);
      this.Controls.Add(this.m_lblWwisePath);
      this.Controls.Add(this.m_lblFMODPath);
      this.Controls.Add(this.m_lblADX2Path);
      this.Controls.Add(this.m_lbxDefaultExporter);
      this.Controls.Add(this.m_lblDefaultExporter);
      this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "Setting2";
      this.Size = new System.Drawing.Size(582, 296);
      this.Load += new System.EventHandler(this.Setting2_Load);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Setting2_MouseMove);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label m_lblDefaultExporter;
    private System.Windows.Forms.ListBox m_lbxDefaultExporter;
    private System.Windows.Forms.Label m_lblADX2Path;
    private System.Windows.Forms.Label m_lblFMODPath;
    private System.Windows.Forms.Label m_lblWwisePath;
    private System.Windows.Forms.TextBox m_txtADX2Path;
    private System.Windows.Forms.TextBox m_txtFMODPath;
    private System.Windows.Forms.TextBox m_txtWisePath;
    private System.Windows.Forms.Button m_btnADXPAth;
    private System.Windows.Forms.Button m_btnFMODPath;
    private System.Windows.Forms.Button m_btnWwisePath;
    private System.Windows.Forms.Label m_lblGameMakerPath;
    private System.Windows.Forms.TextBox m_txtGameMaker;
    private System.Windows.Forms.Button m_btnGameMakerPath;
    private System.Windows.Forms.Label m_lblExecutablePath;
  }
}

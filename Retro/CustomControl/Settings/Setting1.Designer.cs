using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Retro.CustomControl.Settings
{
    public partial class Setting1 : UserControl
    {
        /// <summary>
        /// Button Name values must match the string keys the constructor maps to click handlers for
        /// ReplaceRetroButton; that constructor also resizes them to text box height plus 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblSoundFolder = new System.Windows.Forms.Label();
            this.m_txtDefaltSoundsFolder = new System.Windows.Forms.TextBox();
            this.m_btnSoundFolder = new System.Windows.Forms.Button();
            this.m_lblAudioFilesFolder = new System.Windows.Forms.Label();
            this.m_btnAudioFileFolder = new System.Windows.Forms.Button();
            this.m_txtDefaltAudioFilesFolder = new System.Windows.Forms.TextBox();
            this.m_lblAudioEditoPath = new System.Windows.Forms.Label();
            this.m_txtAudioEditorPath = new System.Windows.Forms.TextBox();
            this.m_btnEditorPath = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lblSoundFolder
            // 
            this.m_lblSoundFolder.AutoSize = true;
            this.m_lblSoundFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblSoundFolder.ForeColor = System.Drawing.Color.White;
            this.m_lblSoundFolder.Location = new System.Drawing.Point(3, 45);
            this.m_lblSoundFolder.Name = "m_lblSoundFolder";
            this.m_lblSoundFolder.Size = new System.Drawing.Size(161, 24);
            this.m_lblSoundFolder.TabIndex = 0;
            this.m_lblSoundFolder.Text = "Default sounds folder";
            this.m_lblSoundFolder.UseCompatibleTextRendering = true;
            // 
            // m_txtDefaltSoundsFolder
            // 
            this.m_txtDefaltSoundsFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDefaltSoundsFolder.BackColor = System.Drawing.Color.DimGray;
            this.m_txtDefaltSoundsFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtDefaltSoundsFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtDefaltSoundsFolder.ForeColor = System.Drawing.Color.White;
            this.m_txtDefaltSoundsFolder.Location = new System.Drawing.Point(72, 69);
            this.m_txtDefaltSoundsFolder.Name = "m_txtDefaltSoundsFolder";
            this.m_txtDefaltSoundsFolder.ReadOnly = true;
            this.m_txtDefaltSoundsFolder.ShortcutsEnabled = false;
            this.m_txtDefaltSoundsFolder.Size = new System.Drawing.Size(508, 15);
            this.m_txtDefaltSoundsFolder.TabIndex = 1;
            this.m_txtDefaltSoundsFolder.TabStop = false;
            this.m_txtDefaltSoundsFolder.WordWrap = false;
            this.m_txtDefaltSoundsFolder.Click += new System.EventHandler(this.TextBox_Click);
            this.m_txtDefaltSoundsFolder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseMove);
            // 
            // m_btnSoundFolder
            // 
            this.m_btnSoundFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSoundFolder.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnSoundFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSoundFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnSoundFolder.ForeColor = System.Drawing.Color.White;
            this.m_btnSoundFolder.Location = new System.Drawing.Point(586, 69);
            this.m_btnSoundFolder.Name = "m_btnSoundFolder";
            this.m_btnSoundFolder.Size = new System.Drawing.Size(20, 20);
            this.m_btnSoundFolder.TabIndex = 2;
            this.m_btnSoundFolder.Text = "...";
            this.m_btnSoundFolder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.m_btnSoundFolder.UseVisualStyleBackColor = true;
            this.m_btnSoundFolder.Click += new System.EventHandler(this.m_btnSoundFolder_Click);
            // 
            // m_lblAudioFilesFolder
            // 
            this.m_lblAudioFilesFolder.AutoSize = true;
            this.m_lblAudioFilesFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAudioFilesFolder.ForeColor = System.Drawing.Color.White;
            this.m_lblAudioFilesFolder.Location = new System.Drawing.Point(3, 104);
            this.m_lblAudioFilesFolder.Name = "m_lblAudioFilesFolder";
            this.m_lblAudioFilesFolder.Size = new System.Drawing.Size(182, 24);
            this.m_lblAudioFilesFolder.TabIndex = 3;
            this.m_lblAudioFilesFolder.Text = "Default audio files folder";
            this.m_lblAudioFilesFolder.UseCompatibleTextRendering = true;
            // 
            // m_btnAudioFileFolder
            // 
            this.m_btnAudioFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnAudioFileFolder.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnAudioFileFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnAudioFileFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAudioFileFolder.ForeColor = System.Drawing.Color.White;
            this.m_btnAudioFileFolder.Location = new System.Drawing.Point(586, 128);
            this.m_btnAudioFileFolder.Name = "m_btnAudioFileFolder";
            this.m_btnAudioFileFolder.Size = new System.Drawing.Size(20, 20);
            this.m_btnAudioFileFolder.TabIndex = 5;
            this.m_btnAudioFileFolder.Text = "...";
            this.m_btnAudioFileFolder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.m_btnAudioFileFolder.UseVisualStyleBackColor = true;
            this.m_btnAudioFileFolder.Click += new System.EventHandler(this.m_btnAudioFileFolder_Click);
            // 
            // m_txtDefaltAudioFilesFolder
            // 
            this.m_txtDefaltAudioFilesFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtDefaltAudioFilesFolder.BackColor = System.Drawing.Color.DimGray;
            this.m_txtDefaltAudioFilesFolder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtDefaltAudioFilesFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtDefaltAudioFilesFolder.ForeColor = System.Drawing.Color.White;
            this.m_txtDefaltAudioFilesFolder.Location = new System.Drawing.Point(72, 128);
            this.m_txtDefaltAudioFilesFolder.Name = "m_txtDefaltAudioFilesFolder";
            this.m_txtDefaltAudioFilesFolder.ReadOnly = true;
            this.m_txtDefaltAudioFilesFolder.ShortcutsEnabled = false;
            this.m_txtDefaltAudioFilesFolder.Size = new System.Drawing.Size(508, 15);
            this.m_txtDefaltAudioFilesFolder.TabIndex = 4;
            this.m_txtDefaltAudioFilesFolder.TabStop = false;
            this.m_txtDefaltAudioFilesFolder.WordWrap = false;
            this.m_txtDefaltAudioFilesFolder.Click += new System.EventHandler(this.TextBox_Click);
            this.m_txtDefaltAudioFilesFolder.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseMove);
            // 
            // m_lblAudioEditoPath
            // 
            this.m_lblAudioEditoPath.AutoSize = true;
            this.m_lblAudioEditoPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAudioEditoPath.ForeColor = System.Drawing.Color.White;
            this.m_lblAudioEditoPath.Location = new System.Drawing.Point(3, 160);
            this.m_lblAudioEditoPath.Name = "m_lblAudioEditoPath";
            this.m_lblAudioEditoPath.Size = new System.Drawing.Size(130, 24);
            this.m_lblAudioEditoPath.TabIndex = 6;
            this.m_lblAudioEditoPath.Text = "Audio editor path";
            this.m_lblAudioEditoPath.UseCompatibleTextRendering = true;
            // 
            // m_txtAudioEditorPath
            // 
            this.m_txtAudioEditorPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtAudioEditorPath.BackColor = System.Drawing.Color.DimGray;
            this.m_txtAudioEditorPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtAudioEditorPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtAudioEditorPath.ForeColor = System.Drawing.Color.White;
            this.m_txtAudioEditorPath.Location = new System.Drawing.Point(72, 184);
            this.m_txtAudioEditorPath.Name = "m_txtAudioEditorPath";
            this.m_txtAudioEditorPath.ReadOnly = true;
            this.m_txtAudioEditorPath.ShortcutsEnabled = false;
            this.m_txtAudioEditorPath.Size = new System.Drawing.Size(508, 15);
            this.m_txtAudioEditorPath.TabIndex = 7;
            this.m_txtAudioEditorPath.TabStop = false;
            this.m_txtAudioEditorPath.WordWrap = false;
            this.m_txtAudioEditorPath.Click += new System.EventHandler(this.TextBox_Click);
            this.m_txtAudioEditorPath.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseMove);
            // 
            // m_btnEditorPath
            // 
            this.m_btnEditorPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnEditorPath.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnEditorPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnEditorPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnEditorPath.ForeColor = System.Drawing.Color.White;
            this.m_btnEditorPath.Location = new System.Drawing.Point(586, 184);
            this.m_btnEditorPath.Name = "m_btnEditorPath";
            this.m_btnEditorPath.Size = new System.Drawing.Size(20, 20);
            this.m_btnEditorPath.TabIndex = 8;
            this.m_btnEditorPath.Text = "...";
            this.m_btnEditorPath.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.m_btnEditorPath.UseVisualStyleBackColor = true;
            this.m_btnEditorPath.Click += new System.EventHandler(this.m_btnEditorPath_Click);
            // 
            // Setting1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.m_btnEditorPath);
            this.Controls.Add(this.m_txtAudioEditorPath);
            this.Controls.Add(this.m_lblAudioEditoPath);
            this.Controls.Add(this.m_btnAudioFileFolder);
            this.Controls.Add(this.m_txtDefaltAudioFilesFolder);
            this.Controls.Add(this.m_lblAudioFilesFolder);
            this.Controls.Add(this.m_btnSoundFolder);
            this.Controls.Add(this.m_txtDefaltSoundsFolder);
            this.Controls.Add(this.m_lblSoundFolder);
            this.Name = "Setting1";
            this.Size = new System.Drawing.Size(615, 296);
            this.Load += new System.EventHandler(this.Setting1_Load);
            this.Click += new System.EventHandler(this.Setting1_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Setting1_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Variables

        private System.ComponentModel.IContainer components;
        private Label m_lblSoundFolder;
        /// <summary>
        /// Read-only, so these paths change only through the browse buttons or the properties.
        /// </summary>
        private TextBox m_txtDefaltSoundsFolder;
        private Button m_btnSoundFolder;
        private Label m_lblAudioFilesFolder;
        private Button m_btnAudioFileFolder;
        private TextBox m_txtDefaltAudioFilesFolder;
        private Label m_lblAudioEditoPath;
        private TextBox m_txtAudioEditorPath;
        private Button m_btnEditorPath;

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Retro.CustomControl.Settings
{
    public partial class Setting3 : UserControl
    {
        private void InitializeComponent()
        {
            this.m_lblNumberOfVariations = new System.Windows.Forms.Label();
            this.m_nudNumberOfVariations = new System.Windows.Forms.NumericUpDown();
            this.m_cbEnableAnime = new System.Windows.Forms.CheckBox();
            this.m_cbGameExportOnly = new System.Windows.Forms.CheckBox();
            this.m_lbxSkins = new System.Windows.Forms.ListBox();
            this.m_lblSkin = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudNumberOfVariations)).BeginInit();
            this.SuspendLayout();
            // 
            // m_lblNumberOfVariations
            // 
            this.m_lblNumberOfVariations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblNumberOfVariations.ForeColor = System.Drawing.Color.White;
            this.m_lblNumberOfVariations.Location = new System.Drawing.Point(3, 41);
            this.m_lblNumberOfVariations.Name = "m_lblNumberOfVariations";
            this.m_lblNumberOfVariations.Size = new System.Drawing.Size(242, 20);
            this.m_lblNumberOfVariations.TabIndex = 0;
            this.m_lblNumberOfVariations.Text = "Number of variations";
            this.m_lblNumberOfVariations.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_lblNumberOfVariations.UseCompatibleTextRendering = true;
            // 
            // m_nudNumberOfVariations
            // 
            this.m_nudNumberOfVariations.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_nudNumberOfVariations.Location = new System.Drawing.Point(251, 41);
            this.m_nudNumberOfVariations.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_nudNumberOfVariations.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nudNumberOfVariations.Name = "m_nudNumberOfVariations";
            this.m_nudNumberOfVariations.Size = new System.Drawing.Size(89, 20);
            this.m_nudNumberOfVariations.TabIndex = 1;
            this.m_nudNumberOfVariations.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_nudNumberOfVariations.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // m_cbEnableAnime
            // 
            this.m_cbEnableAnime.AutoSize = true;
            this.m_cbEnableAnime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_cbEnableAnime.ForeColor = System.Drawing.Color.White;
            this.m_cbEnableAnime.Location = new System.Drawing.Point(14, 109);
            this.m_cbEnableAnime.Name = "m_cbEnableAnime";
            this.m_cbEnableAnime.Size = new System.Drawing.Size(111, 18);
            this.m_cbEnableAnime.TabIndex = 2;
            this.m_cbEnableAnime.Text = "Enable animation";
            this.m_cbEnableAnime.UseCompatibleTextRendering = true;
            this.m_cbEnableAnime.UseVisualStyleBackColor = true;
            // 
            // m_cbGameExportOnly
            // 
            this.m_cbGameExportOnly.AutoSize = true;
            this.m_cbGameExportOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_cbGameExportOnly.ForeColor = System.Drawing.Color.White;
            this.m_cbGameExportOnly.Location = new System.Drawing.Point(14, 76);
            this.m_cbGameExportOnly.Name = "m_cbGameExportOnly";
            this.m_cbGameExportOnly.Size = new System.Drawing.Size(180, 18);
            this.m_cbGameExportOnly.TabIndex = 3;
            this.m_cbGameExportOnly.Text = "Variations for game export only";
            this.m_cbGameExportOnly.UseCompatibleTextRendering = true;
            this.m_cbGameExportOnly.UseVisualStyleBackColor = true;
            // 
            // m_lbxSkins
            // 
            this.m_lbxSkins.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lbxSkins.FormattingEnabled = true;
            this.m_lbxSkins.ItemHeight = 16;
            this.m_lbxSkins.Location = new System.Drawing.Point(73, 142);
            this.m_lbxSkins.Name = "m_lbxSkins";
            this.m_lbxSkins.Size = new System.Drawing.Size(233, 20);
            this.m_lbxSkins.TabIndex = 5;
            // 
            // m_lblSkin
            // 
            this.m_lblSkin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblSkin.ForeColor = System.Drawing.Color.White;
            this.m_lblSkin.Location = new System.Drawing.Point(3, 142);
            this.m_lblSkin.Name = "m_lblSkin";
            this.m_lblSkin.Size = new System.Drawing.Size(61, 19);
            this.m_lblSkin.TabIndex = 4;
            this.m_lblSkin.Text = "Skin";
            this.m_lblSkin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_lblSkin.UseCompatibleTextRendering = true;
            // 
            // Setting3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.m_lblSkin);
            this.Controls.Add(this.m_lbxSkins);
            this.Controls.Add(this.m_cbGameExportOnly);
            this.Controls.Add(this.m_cbEnableAnime);
            this.Controls.Add(this.m_nudNumberOfVariations);
            this.Controls.Add(this.m_lblNumberOfVariations);
            this.Name = "Setting3";
            this.Size = new System.Drawing.Size(582, 296);
            this.Load += new System.EventHandler(this.Setting3_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Setting3_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.m_nudNumberOfVariations)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Variables

        private System.ComponentModel.IContainer components;
        private Label m_lblNumberOfVariations;
        /// <summary>
        /// Only a template: the constructor copies its size, font, range 1 to 10 and increment into
        /// a RetroNumericUpDown, then removes it from Controls.
        /// </summary>
        private NumericUpDown m_nudNumberOfVariations;
        private CheckBox m_cbEnableAnime;
        private CheckBox m_cbGameExportOnly;
        private ListBox m_lbxSkins;
        private Label m_lblSkin;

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

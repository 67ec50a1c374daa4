namespace Retro.CustomControl
{
    partial class LicenseControl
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

        /// <summary>
        /// Sized to the content panel of the 512 x 114 InScreenDialogBox that hosts it. The text
        /// box and the buttons are replaced by their Retro versions in the constructor, by Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_lblLicenseKey = new System.Windows.Forms.Label();
            this.m_txtLicenseKey = new System.Windows.Forms.TextBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lblLicenseKey
            // 
            this.m_lblLicenseKey.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_lblLicenseKey.Location = new System.Drawing.Point(5, 6);
            this.m_lblLicenseKey.Name = "m_lblLicenseKey";
            this.m_lblLicenseKey.Size = new System.Drawing.Size(300, 15);
            this.m_lblLicenseKey.TabIndex = 0;
            this.m_lblLicenseKey.Text = "License key";
            this.m_lblLicenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txtLicenseKey
            // 
            this.m_txtLicenseKey.BackColor = System.Drawing.Color.DimGray;
            this.m_txtLicenseKey.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_txtLicenseKey.Font = new System.Drawing.Font("FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_txtLicenseKey.ForeColor = System.Drawing.Color.White;
            this.m_txtLicenseKey.Location = new System.Drawing.Point(5, 26);
            this.m_txtLicenseKey.Name = "m_txtLicenseKey";
            this.m_txtLicenseKey.Size = new System.Drawing.Size(470, 19);
            this.m_txtLicenseKey.TabIndex = 1;
            // 
            // m_btnOK
            // 
            this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOK.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnOK.Location = new System.Drawing.Point(269, 56);
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size(100, 28);
            this.m_btnOK.TabIndex = 2;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Font = new System.Drawing.Font("FAMania", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnCancel.Location = new System.Drawing.Point(375, 56);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(100, 28);
            this.m_btnCancel.TabIndex = 3;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // LicenseControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_txtLicenseKey);
            this.Controls.Add(this.m_lblLicenseKey);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "LicenseControl";
            this.Size = new System.Drawing.Size(480, 88);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_lblLicenseKey;
        private System.Windows.Forms.TextBox m_txtLicenseKey;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
    }
}

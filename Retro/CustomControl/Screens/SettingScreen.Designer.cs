namespace Retro.CustomControl.Screens
{
    partial class SettingScreen
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.m_lblTitle = new System.Windows.Forms.Label();
            this.m_btnPrev = new System.Windows.Forms.Button();
            this.m_lblKind = new System.Windows.Forms.Label();
            this.m_btnNext = new System.Windows.Forms.Button();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lblTitle
            // 
            this.m_lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.m_lblTitle.Location = new System.Drawing.Point( 0, 4 );
            this.m_lblTitle.Name = "m_lblTitle";
            this.m_lblTitle.Size = new System.Drawing.Size( 588, 42 );
            this.m_lblTitle.TabIndex = 0;
            this.m_lblTitle.Text = "Settings";
            this.m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lblTitle.UseCompatibleTextRendering = true;
            // 
            // m_btnPrev
            // 
            this.m_btnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnPrev.Location = new System.Drawing.Point( 150, 50 );
            this.m_btnPrev.Name = "m_btnPrev";
            this.m_btnPrev.Size = new System.Drawing.Size( 24, 24 );
            this.m_btnPrev.TabIndex = 1;
            this.m_btnPrev.Text = "<";
            this.m_btnPrev.UseVisualStyleBackColor = true;
            // 
            // m_lblKind
            // 
            this.m_lblKind.BackColor = System.Drawing.Color.Transparent;
            this.m_lblKind.Location = new System.Drawing.Point( 174, 50 );
            this.m_lblKind.Name = "m_lblKind";
            this.m_lblKind.Size = new System.Drawing.Size( 240, 24 );
            this.m_lblKind.TabIndex = 2;
            this.m_lblKind.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lblKind.UseCompatibleTextRendering = true;
            // 
            // m_btnNext
            // 
            this.m_btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnNext.Location = new System.Drawing.Point( 414, 50 );
            this.m_btnNext.Name = "m_btnNext";
            this.m_btnNext.Size = new System.Drawing.Size( 24, 24 );
            this.m_btnNext.TabIndex = 3;
            this.m_btnNext.Text = ">";
            this.m_btnNext.UseVisualStyleBackColor = true;
            // 
            // m_btnOK
            // 
            this.m_btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOK.Location = new System.Drawing.Point( 371, 376 );
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Size = new System.Drawing.Size( 104, 30 );
            this.m_btnOK.TabIndex = 4;
            this.m_btnOK.Text = "OK";
            this.m_btnOK.UseVisualStyleBackColor = true;
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCancel.Location = new System.Drawing.Point( 481, 376 );
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size( 104, 30 );
            this.m_btnCancel.TabIndex = 5;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.UseVisualStyleBackColor = true;
            // 
            // SettingScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add( this.m_lblTitle );
            this.Controls.Add( this.m_btnPrev );
            this.Controls.Add( this.m_lblKind );
            this.Controls.Add( this.m_btnNext );
            this.Controls.Add( this.m_btnOK );
            this.Controls.Add( this.m_btnCancel );
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "SettingScreen";
            this.Size = new System.Drawing.Size( 588, 409 );
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Label m_lblTitle;
        private System.Windows.Forms.Button m_btnPrev;
        private System.Windows.Forms.Label m_lblKind;
        private System.Windows.Forms.Button m_btnNext;
        private System.Windows.Forms.Button m_btnOK;
        private System.Windows.Forms.Button m_btnCancel;
    }
}

namespace Retro.CustomControl.Screens
{
    partial class CreditScreen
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
            this.m_btnBack = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_btnBack
            // 
            this.m_btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnBack.Font = new System.Drawing.Font( "FAMania", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.m_btnBack.Location = new System.Drawing.Point( 481, 371 );
            this.m_btnBack.Name = "m_btnBack";
            this.m_btnBack.Size = new System.Drawing.Size( 104, 35 );
            this.m_btnBack.TabIndex = 0;
            this.m_btnBack.Text = "Back";
            this.m_btnBack.UseVisualStyleBackColor = true;
            this.m_btnBack.Click += new System.EventHandler( this.m_btnBack_Click );
            // 
            // CreditScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add( this.m_btnBack );
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "CreditScreen";
            this.Size = new System.Drawing.Size( 588, 409 );
            this.ResumeLayout( false );
        }

        private System.Windows.Forms.Button m_btnBack;
    }
}

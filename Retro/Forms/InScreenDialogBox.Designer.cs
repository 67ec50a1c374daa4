namespace Retro.Forms
{
    partial class InScreenDialogBox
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InScreenDialogBox));
            this.m_pnlContent = new System.Windows.Forms.Panel();
            this.m_btnFirst = new System.Windows.Forms.Button();
            this.m_btnSecond = new System.Windows.Forms.Button();
            this.m_picTopLeft = new System.Windows.Forms.PictureBox();
            this.m_picTopRight = new System.Windows.Forms.PictureBox();
            this.m_picBottomLeft = new System.Windows.Forms.PictureBox();
            this.m_picBottomRight = new System.Windows.Forms.PictureBox();
            this.m_picTopCross = new System.Windows.Forms.PictureBox();
            this.m_picBottomCross = new System.Windows.Forms.PictureBox();
            this.m_picLeftPost = new System.Windows.Forms.PictureBox();
            this.m_picRightPost = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTopLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTopRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBottomRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTopCross)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBottomCross)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLeftPost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRightPost)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlContent
            // 
            this.m_pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlContent.BackColor = System.Drawing.Color.DimGray;
            this.m_pnlContent.Location = new System.Drawing.Point(16, 10);
            this.m_pnlContent.Name = "m_pnlContent";
            this.m_pnlContent.Size = new System.Drawing.Size(218, 151);
            this.m_pnlContent.TabIndex = 0;
            // 
            // m_btnFirst
            // 
            this.m_btnFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnFirst.Font = new System.Drawing.Font("FAMania", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnFirst.Location = new System.Drawing.Point(82, 167);
            this.m_btnFirst.Name = "m_btnFirst";
            this.m_btnFirst.Size = new System.Drawing.Size(75, 23);
            this.m_btnFirst.TabIndex = 1;
            this.m_btnFirst.Text = "Yes";
            this.m_btnFirst.UseVisualStyleBackColor = true;
            // 
            // m_btnSecond
            // 
            this.m_btnSecond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSecond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSecond.Font = new System.Drawing.Font("FAMania", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.m_btnSecond.Location = new System.Drawing.Point(163, 167);
            this.m_btnSecond.Name = "m_btnSecond";
            this.m_btnSecond.Size = new System.Drawing.Size(75, 23);
            this.m_btnSecond.TabIndex = 2;
            this.m_btnSecond.Text = "Cancel";
            this.m_btnSecond.UseVisualStyleBackColor = true;
            // 
            // m_picTopLeft
            // 
            this.m_picTopLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_picTopLeft.Location = new System.Drawing.Point(0, 0);
            this.m_picTopLeft.Name = "m_picTopLeft";
            this.m_picTopLeft.Size = new System.Drawing.Size(10, 10);
            this.m_picTopLeft.TabIndex = 3;
            this.m_picTopLeft.TabStop = false;
            // 
            // m_picTopRight
            // 
            this.m_picTopRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picTopRight.BackColor = System.Drawing.Color.Transparent;
            this.m_picTopRight.Location = new System.Drawing.Point(240, 0);
            this.m_picTopRight.Name = "m_picTopRight";
            this.m_picTopRight.Size = new System.Drawing.Size(10, 10);
            this.m_picTopRight.TabIndex = 4;
            this.m_picTopRight.TabStop = false;
            // 
            // m_picBottomLeft
            // 
            this.m_picBottomLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_picBottomLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_picBottomLeft.Location = new System.Drawing.Point(0, 190);
            this.m_picBottomLeft.Name = "m_picBottomLeft";
            this.m_picBottomLeft.Size = new System.Drawing.Size(10, 10);
            this.m_picBottomLeft.TabIndex = 5;
            this.m_picBottomLeft.TabStop = false;
            // 
            // m_picBottomRight
            // 
            this.m_picBottomRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picBottomRight.BackColor = System.Drawing.Color.Transparent;
            this.m_picBottomRight.Location = new System.Drawing.Point(240, 190);
            this.m_picBottomRight.Name = "m_picBottomRight";
            this.m_picBottomRight.Size = new System.Drawing.Size(10, 10);
            this.m_picBottomRight.TabIndex = 6;
            this.m_picBottomRight.TabStop = false;
            // 
            // m_picTopCross
            // 
            this.m_picTopCross.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picTopCross.Location = new System.Drawing.Point(10, 0);
            this.m_picTopCross.Name = "m_picTopCross";
            this.m_picTopCross.Size = new System.Drawing.Size(230, 4);
            this.m_picTopCross.TabIndex = 7;
            this.m_picTopCross.TabStop = false;
            // 
            // m_picBottomCross
            // 
            this.m_picBottomCross.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picBottomCross.Location = new System.Drawing.Point(10, 196);
            this.m_picBottomCross.Name = "m_picBottomCross";
            this.m_picBottomCross.Size = new System.Drawing.Size(230, 4);
            this.m_picBottomCross.TabIndex = 8;
            this.m_picBottomCross.TabStop = false;
            // 
            // m_picLeftPost
            // 
            this.m_picLeftPost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_picLeftPost.Location = new System.Drawing.Point(0, 10);
            this.m_picLeftPost.Name = "m_picLeftPost";
            this.m_picLeftPost.Size = new System.Drawing.Size(4, 180);
            this.m_picLeftPost.TabIndex = 9;
            this.m_picLeftPost.TabStop = false;
            // 
            // m_picRightPost
            // 
            this.m_picRightPost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_picRightPost.Location = new System.Drawing.Point(246, 10);
            this.m_picRightPost.Name = "m_picRightPost";
            this.m_picRightPost.Size = new System.Drawing.Size(4, 180);
            this.m_picRightPost.TabIndex = 10;
            this.m_picRightPost.TabStop = false;
            // 
            // InScreenDialogBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(250, 200);
            this.Controls.Add(this.m_picRightPost);
            this.Controls.Add(this.m_picLeftPost);
            this.Controls.Add(this.m_picBottomCross);
            this.Controls.Add(this.m_picTopCross);
            this.Controls.Add(this.m_picBottomRight);
            this.Controls.Add(this.m_picBottomLeft);
            this.Controls.Add(this.m_picTopRight);
            this.Controls.Add(this.m_picTopLeft);
            this.Controls.Add(this.m_btnSecond);
            this.Controls.Add(this.m_btnFirst);
            this.Controls.Add(this.m_pnlContent);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(588, 409);
            this.MinimumSize = new System.Drawing.Size(250, 200);
            this.Name = "InScreenDialogBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "InScreenDialogBox";
            ((System.ComponentModel.ISupportInitialize)(this.m_picTopLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTopRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBottomRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picTopCross)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picBottomCross)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picLeftPost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picRightPost)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_pnlContent;
        private System.Windows.Forms.Button m_btnFirst;
        private System.Windows.Forms.Button m_btnSecond;
        private System.Windows.Forms.PictureBox m_picTopLeft;
        private System.Windows.Forms.PictureBox m_picTopRight;
        private System.Windows.Forms.PictureBox m_picBottomLeft;
        private System.Windows.Forms.PictureBox m_picBottomRight;
        private System.Windows.Forms.PictureBox m_picTopCross;
        private System.Windows.Forms.PictureBox m_picBottomCross;
        private System.Windows.Forms.PictureBox m_picLeftPost;
        private System.Windows.Forms.PictureBox m_picRightPost;
    }
}

namespace Retro.CustomControl
{
    partial class RetroTsugiButton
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
            this.SuspendLayout();
            // 
            // RetroTsugiButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RetroTsugiButton";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RetroTsugiButton_MouseDown);
            this.MouseEnter += new System.EventHandler(this.RetroTsugiButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.RetroTsugiButton_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RetroTsugiButton_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

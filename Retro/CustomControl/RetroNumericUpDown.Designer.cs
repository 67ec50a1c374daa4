using System.Drawing;
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.CustomControl
{
    partial class RetroNumericUpDown
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private RetroHelper.MainFormDrawing m_mainformDrawing;
        private decimal m_currentNumber;
        private decimal m_maximum;
        private decimal m_minimun;
        private decimal m_increment;

        public decimal Value
        {
            get { return m_currentNumber; }
            set
            {
                m_currentNumber = value;
                UpdateLabelText();
            }
        }

        private bool m_bActive = true;

        public bool IsActive
        {
            get { return m_bActive; }
            set
            {
                m_bActive = value;
                StateChange();
            }
        }
         
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);


        }

        public RetroNumericUpDown(RetroHelper.MainFormDrawing mainformDrawing, Size size, Font textFont, Font buttonFont, decimal max, decimal min, decimal incr, bool isEnabele)
        {
            InitializeComponent();
            m_mainformDrawing = mainformDrawing;
            this.Size = size;
            m_maximum = max;
            m_minimun = min;
            m_increment = incr;
            AddControls(mainformDrawing, textFont, buttonFont);
            IsActive = isEnabele;
        }

        private void AddControls(RetroHelper.MainFormDrawing mfd, Font textFont, Font buttonFont)
        {
            RetroButton upBtn = new RetroButton(mfd, true);
            upBtn.Text = "+";
            upBtn.Size = new Size(Size.Height, Size.Height);
            upBtn.Location = new Point(Size.Width - Size.Height, 0);
            upBtn.Click += upButton_Click;
            upBtn.Font = buttonFont;

            RetroButton downBtn = new RetroButton(mfd, true);
            downBtn.Text = "-";
            downBtn.Size = new Size(Size.Height, Size.Height);
            downBtn.Location = new Point(Size.Width - Size.Height * 2, 0);
            downBtn.Click += downButton_Click;
            downBtn.Font = buttonFont;

            Label label = new Label();
            label.AutoSize = false;
            label.Text = m_currentNumber.ToString();
            label.Size = new Size(Size.Width - Size.Height * 2, this.Height);
            label.Location = new Point(0, 0);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = textFont;
            label.BorderStyle = BorderStyle.FixedSingle;
            label.UseCompatibleTextRendering = true;


            Controls.Add(upBtn);
            Controls.Add(downBtn);
            Controls.Add(label);
        }

        private void UpdateLabelText()
        {
            foreach (Control c in Controls)
            {
                Label lbl = c as Label;
                if (lbl != null)
                    lbl.Text = m_currentNumber.ToString();
            }
        }

        private void StateChange()
        {
            if (m_bActive)
            {
                this.ForeColor = Color.White;
                SetStyle(ControlStyles.Selectable, true);

                foreach (Control c in Controls)
                {
                    RetroButton rtr = c as RetroButton;
                    if (rtr != null)
                        rtr.IsActive = true;
                }
            }
            else
            {
                this.ForeColor = Color.Gray;
                SetStyle(ControlStyles.Selectable, false);

                foreach (Control c in Controls)
                {
                    RetroButton rtr = c as RetroButton;
                    if (rtr != null)
                        rtr.IsActive = false;
                }
            }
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
            // RetroNumericUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "RetroNumericUpDown";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

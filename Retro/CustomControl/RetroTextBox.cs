/*
 * Draws a text field in the retro look: a borderless TextBox sits inside this user-painted
 * control, and OnPaint copies that box's rendered image onto the control's surface and then paints
 * a small bar under the caret. The bar is orange while either control has focus, white otherwise,
 * and gray when the inner box is disabled. Focus on either control, clicks and mouse moves on the
 * inner box, and the constructor all call the main form's drawing delegate so the screen is
 * redrawn with the current text and bar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Retro.Helper;

namespace Retro.CustomControl
{
    public partial class RetroTextBox : UserControl
    {
        /// <summary>
        /// Backs IsActive; it is written only through that setter, which also copies it into
        /// Enabled.
        /// </summary>
        private bool m_bActive = true;

        /// <summary>
        /// Asks the main form to redraw; the constructor and the event handlers skip the call when
        /// it is null.
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;
        private TextBox m_textBox;
        /// <summary>
        /// Caret position in this control's client coordinates, with Y replaced by the inner box's
        /// height so the bar sits just under the text line.
        /// </summary>
        private Point m_caretPosition;
        /// <summary>
        /// Pixel width of "_" in the text font; it is both the bar's width and the empty margin
        /// left on each side of the inner box.
        /// </summary>
        private int m_underBarWidth;

        /// <summary>
        /// アクティブ状態かどうかを取得(非アクティブ時には自身のEnableをfalseににして編集を不可にする)
        /// </summary>
        public bool IsActive
        {
            // Setting false disables this control through StateChange, so the inner box can no
            // longer be edited.
            set
            {
                m_bActive = value;
                StateChange();
            }
            get
            {
                return m_bActive;
            }
        }

        /// <summary>
        /// The text lives in the inner TextBox rather than in the base control, and every
        /// assignment asks the main form to redraw.
        /// </summary>
        public override string Text
        {
            get
            {
                return m_textBox.Text;
            }
            set
            {
                m_textBox.Text = value;
                m_mainformDrawing.Invoke();
            }
        }

        /// <summary>
        /// コンストラクタ、初期化
        /// </summary>
        public RetroTextBox(RetroHelper.MainFormDrawing mainformDrawing, Size size, Font textFont, bool isEnable, bool isReadOnly, string text)
        {
            InitializeComponent();
            // UserPaint makes OnPaint responsible for drawing the surface, which is how the copied
            // TextBox image and the bar appear.
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);

            m_mainformDrawing = mainformDrawing;

            //サイズ指定
            Size = size;
            // Makes the outer control taller than the inner box, whose height is where the bar
            // starts.
            this.Height += RetroNumbers.s_RetroTextBox_HeightAddjustment;

            //枠
            BorderStyle = BorderStyle.FixedSingle;

            //状態の設定
            Enabled = isEnable;

            this.GotFocus += new EventHandler(RetroTextBox_GotFocus);

            //テキストボックスのフォント幅がアンダーバーの幅
            using (Graphics graphics = CreateGraphics())
            {
                // SizeF.ToSize truncates, so a measured width of 8.7 becomes 8.
                m_underBarWidth = graphics.MeasureString("_", textFont).ToSize().Width;
            }
            
            //テキストボックスのインスタンスを生成、設定
            m_textBox = new TextBox();
            m_textBox.Size = size;
            // Leaves one underbar width of margin on each side; for example, a width of 200 and an
            // underbar of 8 give an inner box 184 wide at x = 8.
            m_textBox.Width -= m_underBarWidth * 2;
            m_textBox.Location = new Point(m_underBarWidth, 0);
            m_textBox.Font = textFont;
            m_textBox.Text = text;
            m_textBox.BackColor = Color.Black;
            m_textBox.ForeColor = Color.White;
            m_textBox.BorderStyle = BorderStyle.None;
            m_textBox.ReadOnly = isReadOnly;

            //InvokeのためのEvent
            m_textBox.GotFocus += new EventHandler(m_textBox_GotFocus);
            m_textBox.MouseClick += new MouseEventHandler(m_textBox_MouseClick);
            m_textBox.MouseMove += new MouseEventHandler(m_textBox_MouseMove);

            // The box must be a child before the caret position is read and before OnPaint can
            // copy it.
            Controls.Add(m_textBox);

            //キャレット位置の取得
            Win32API.GetCaretPos(out m_caretPosition);


            //補正
            m_caretPosition.X += m_textBox.Location.X;
            m_caretPosition.Y = m_textBox.Height;

            // The first redraw shows the initial text and bar.
            if (m_mainformDrawing != null)
                m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// Paints the inner box's image at its own location, then the bar at the last known caret
        /// position.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //テキストボックスをBmpに

            Bitmap textBoxBitmap = new Bitmap(m_textBox.Width, m_textBox.Height);
            // The inner box is rendered into an off-screen bitmap the size of its client area
            // through the helper, and then copied onto this surface.
            RetroHelper.DrawToBitmap(m_textBox, textBoxBitmap, m_textBox.ClientRectangle);

            //計算で求めた座標に貼り付け
            e.Graphics.DrawImage(textBoxBitmap, new Rectangle(m_textBox.Location, m_textBox.Size));
            // A new bitmap is made on each paint, so it is released here.
            textBoxBitmap.Dispose();

            // The caret is only read while this control or the inner box has focus; otherwise the
            // bar stays where it last was.
            if (this.Focused || (m_textBox.Focused))
            {
                //キャレット位置の取得
                Win32API.GetCaretPos(out m_caretPosition);

                //補正
                m_caretPosition.X += m_textBox.Location.X;
                m_caretPosition.Y = m_textBox.Height;
            }

            //アンダーライン描画
            if (m_textBox.Enabled)
            {
                
                // Orange marks the focused field and white an idle one.
                if (m_textBox.Focused || (Focused))
                    e.Graphics.FillRectangle(Brushes.Orange, m_caretPosition.X, m_caretPosition.Y, m_underBarWidth, 5);
                else
                    e.Graphics.FillRectangle(Brushes.White, m_caretPosition.X, m_caretPosition.Y, m_underBarWidth, 5);
            }
            else
            {
                // A disabled inner box gets the gray bar whatever the focus.
                e.Graphics.FillRectangle(SystemBrushes.GrayText, m_caretPosition.X, m_caretPosition.Y, m_underBarWidth, 5);
            }
        }

        /// <summary>
        /// Copies m_bActive into Enabled.
        /// </summary>
        private void StateChange()
        {
            if (m_bActive)
                Enabled = true;
            else
                Enabled = false;
        }

        //Gotfocus(Main)
        private void RetroTextBox_GotFocus(object sender, EventArgs e)
        {
            // Redraws so the bar can turn orange when this control gains focus.
            if (m_mainformDrawing != null)
                m_mainformDrawing.Invoke();
        }

        //Gotfocus(TextBox)
        void m_textBox_GotFocus(object sender, EventArgs e)
        {
            // Redraws when the inner box itself gains focus.
            if (m_mainformDrawing != null)
                m_mainformDrawing.Invoke();
        }

        //MouseClick(TextBox)
        void m_textBox_MouseClick(object sender, MouseEventArgs e)
        {
            // A click can move the caret, so the bar's new position needs a redraw.
            if (m_mainformDrawing != null)
                m_mainformDrawing.Invoke();
        }

        //MouseMove(TextBox)
        void m_textBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse moves (for example, while dragging a selection) can move the caret, so they
            // also trigger a redraw.
            if (m_mainformDrawing != null)
                m_mainformDrawing.Invoke();
        }
    }
}

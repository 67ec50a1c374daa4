/*
 * Shows a pair of up and down scroll arrows loaded from MainForm's assembly resources. The
 * constructor reads the arrow images and their screen positions, sizes the control to span from
 * the top of the up arrow to the bottom of the down arrow, and then places one PictureBox at each
 * end. SetLocationAndSize has to run before SetPictureBox because SetPictureBox reads the images
 * and this.Height. DrawArrows shows or hides each arrow for a ScrollState and paints the visible
 * ones onto a caller's Graphics at this control's Location. Releasing the mouse over an arrow
 * raises UpArrowMouseUp or DownArrowMouseUp, and hovering an arrow shows the hand cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Retro.CustomControl;
using Retro.Helper;

namespace Retro.CustomControl.RetroControls
{
    /// <summary>
    /// スクロールできるようにするための矢印を提供します。
    /// </summary>
    public class ScrollArrowController : UserControl
    {
        #region 属性

        private RetroHelper.MainFormDrawing m_mainfromDrawing;

        #region ローカル変数

        #region 画像系

        /// <summary>
        /// UpArrow
        /// </summary>
        Image m_imgUpArrow;

        /// <summary>
        /// DownArrow
        /// </summary>
        Image m_imgDownArrow;

        #endregion 画像系

        #region ピクチャボックス系

        /// <summary>
        /// 上矢印のピクチャボックス
        /// </summary>
        PictureBox m_picUpArrow;

        /// <summary>
        /// 下矢印のピクチャボックス
        /// </summary>
        PictureBox m_picDownArrow;

        #endregion ピクチャボックス系

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        #endregion ローカル変数

        #endregion 属性

        #region イベント

        /// <summary>
        /// Handlers take no arguments, so a subscriber learns which arrow was released only from
        /// which event fired.
        /// </summary>
        public delegate void ScrollArrowControllerEventHandler();

        /// <summary>
        /// Raised from the up arrow PictureBox's MouseUp for any mouse button. ArrowsActivation
        /// disables the box whenever it hides it, and a disabled control gets no mouse input, so a
        /// hidden arrow stops raising this.
        /// </summary>
        public event ScrollArrowControllerEventHandler UpArrowMouseUp;
        public event ScrollArrowControllerEventHandler DownArrowMouseUp;

        #endregion イベント

        /// <summary>
        /// <see cref="ScrollArrowController"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ScrollArrowController(RetroHelper.MainFormDrawing mainformDrawing)
        {
            // Designer settings are applied first, so the Location, Size and TabStop set below are
            // not overwritten by them.
            InitializeComponent();

            m_mainfromDrawing = mainformDrawing;

            // Order matters: this fills m_imgUpArrow, m_imgDownArrow and this.Height, which
            // SetPictureBox reads.
            SetLocationAndSize();
            SetPictureBox();
            // Keeps the control out of the Tab order.
            this.TabStop = false;
        }

        /// <summary>
        /// 自身の場所とサイズを調整する。
        /// </summary>
        private void SetLocationAndSize()
        {
            //ここはメインのアセンブリから取得しましょう
            Type mainRetroType = typeof(MainForm);

            //リソースから描画する位置を探します
            Point upArrowLocation = Point.Empty;

            //下矢印の描画位置です
            Point downArrowLocation = Point.Empty;


            #region 画像の読み込みなど

            //リソースから矢印の画像と描画位置を取り込んでいきます
            foreach (string resourceName in mainRetroType.Assembly.GetManifestResourceNames())
            {
                //描画位置データの場合
                if (resourceName.Contains(@"DrawPoint.ScrollArrow."))
                {
                    //上向き
                    if (resourceName.Contains("Up.png"))
                    {
                        // Only the placeholder bitmap's dimensions are used:
                        // RetroHelper.SizeToPoint turns its Size into the up arrow's location, and
                        // the bitmap is disposed at once. The Bitmap(Type, string) constructor
                        // qualifies the name with the given type's namespace, which is why
                        // "Retro." is removed from the full manifest name.
                        using (Bitmap drawPoint = new Bitmap(mainRetroType, resourceName.Replace("Retro.", "")))
                            upArrowLocation = RetroHelper.SizeToPoint(drawPoint.Size);

                    }//下向き
                    else if (resourceName.Contains("Down.png"))
                    {
                        using (Bitmap drawPoint = new Bitmap(mainRetroType, resourceName.Replace("Retro.", "")))
                            downArrowLocation = RetroHelper.SizeToPoint(drawPoint.Size);
                    }

                }//画像データの場合
                else if (resourceName.Contains("Console.ScrollArrow."))
                {
                    //上向き
                    if (resourceName.Contains("Up.png"))                    
                    {
                        // Unlike the draw-point bitmaps, the arrow images are kept because the
                        // PictureBoxes show them, so they are not disposed here.
                        m_imgUpArrow = new Bitmap(mainRetroType, resourceName.Replace("Retro.", ""));
                    }//下向き
                    else if (resourceName.Contains("Down.png"))
                    {
                        m_imgDownArrow = new Bitmap(mainRetroType, resourceName.Replace("Retro.", ""));
                    }

                }
            }
            #endregion 画像の読み込みなど

            #region 場所とサイズ

            //ではせっかくなので場所と大きさを決めてしまいましょう
            this.Location = upArrowLocation;

            // This is the vertical distance between the two draw points. With the up arrow at
            // (500, 100), the down arrow at (500, 300) and a 16-pixel-high down image, the control
            // becomes the up image's width by 200 + 16 = 216 pixels. Both images must have been
            // found, since their sizes are read here.
            int downArrowOffset = downArrowLocation.Y - upArrowLocation.Y;

            this.Size = new Size(m_imgUpArrow.Width
                        , downArrowOffset + m_imgDownArrow.Height);

            #endregion 場所とサイズ
        }

        /// <summary>
        /// ピクチャボックスの場所を調整する
        /// </summary>
        private void SetPictureBox()
        {
            #region UpArrow

            //上ボタン
            m_picUpArrow = new PictureBox();
            // The up arrow sits at the control's top-left corner, which is the up draw point on
            // screen.
            m_picUpArrow.Size = m_imgUpArrow.Size;
            m_picUpArrow.Location = Point.Empty;
            m_picUpArrow.Image = m_imgUpArrow; ;

            // Both boxes share the enter and leave handlers, which change the cursor of this
            // control rather than the cursor of the box.
            m_picUpArrow.MouseEnter += PictureBox_MouseEnter;
            m_picUpArrow.MouseLeave += PictureBox_MouseLeave;
            m_picUpArrow.MouseDown += m_picUpArrow_MouseDown;
            m_picUpArrow.MouseUp += m_picUpArrow_MouseUp;
            #endregion UpArrow

            #region DownArrow

            //下ボタン
            m_picDownArrow = new PictureBox();
            m_picDownArrow.Size = m_imgDownArrow.Size;
            // The down box is bottom-aligned: Height minus the image height equals the draw-point
            // offset, so in the example above it lands at 216 - 16 = 200, matching the down draw
            // point.
            m_picDownArrow.Location = new Point(0,
                this.Height - m_imgDownArrow.Height);
            m_picDownArrow.Image = m_imgDownArrow;

            m_picDownArrow.MouseEnter += PictureBox_MouseEnter;
            m_picDownArrow.MouseLeave += PictureBox_MouseLeave;
            m_picDownArrow.MouseDown += m_picDownArrow_MouseDown;
            m_picDownArrow.MouseUp += m_picDownArrow_MouseUp;

            #endregion DownArrow

            // As child controls, the boxes are disposed by base.Dispose along with this control.
            this.Controls.Add(m_picUpArrow);
            this.Controls.Add(m_picDownArrow);
        }

        /// <summary>
        /// 表示すべき矢印をチェックし、表示非表示を切り替える。
        /// </summary>
        /// <param name="categoryScrollState">表示すべき矢印データ</param>
        private void ArrowsActivation(RetroHelper.ScrollState categoryScrollState)
        {
            // CanNot hides both arrows, Both shows both, Positive shows only the down arrow and
            // Negative only the up arrow. Any other value leaves the current state as it is.
            // Enabled follows Visible, so a hidden arrow also ignores the mouse.
            switch (categoryScrollState)
            {
                case RetroHelper.ScrollState.CanNot:

                    m_picUpArrow.Enabled = false;
                    m_picUpArrow.Visible = false;

                    m_picDownArrow.Enabled = false;
                    m_picDownArrow.Visible = false;
                    break;
                case RetroHelper.ScrollState.Both:

                    m_picUpArrow.Enabled = true;
                    m_picUpArrow.Visible = true;

                    m_picDownArrow.Enabled = true;
                    m_picDownArrow.Visible = true;
                    break;
                case RetroHelper.ScrollState.Positive:

                    m_picUpArrow.Enabled = false;
                    m_picUpArrow.Visible = false;

                    m_picDownArrow.Enabled = true;
                    m_picDownArrow.Visible = true;
                    break;
                case RetroHelper.ScrollState.Negative:

                    m_picUpArrow.Enabled = true;
                    m_picUpArrow.Visible = true;

                    m_picDownArrow.Enabled = false;
                    m_picDownArrow.Visible = false;
                    break;
            }
        }

        #region イベントハンドラ関係

        /// <summary>
        /// もろもろのチェック
        /// </summary>
        private void m_picDownArrow_MouseUp(object sender, MouseEventArgs e)
        {
            if (DownArrowMouseUp != null)
            {
                DownArrowMouseUp();
            }
        }

        /// <summary>
        /// もろもろのチェック
        /// </summary>
        private void m_picUpArrow_MouseUp(object sender, MouseEventArgs e)
        {
            if (UpArrowMouseUp != null)
            {
                UpArrowMouseUp();
            }
        }

        /// <summary>
        /// もろもろのチェック
        /// </summary>
        private void m_picDownArrow_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// もろもろのチェック
        /// </summary>
        private void m_picUpArrow_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// マウスがピクチャボックスから離れた場合のイベントハンドラです。
        /// カーソルを元に戻します。
        /// </summary>
        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Cursor is an ambient property, so the PictureBoxes, which set none of their own,
            // show this control's cursor while the mouse is over them.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// マウスがピクチャボックスに触れた場合のイベントハンドラです。
        /// カーソルを手の形にします。
        /// </summary>
        private void PictureBox_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        #endregion

        /// <summary>
        /// 矢印を描画します。
        /// </summary>
        public void DrawArrows(Graphics graphics, RetroHelper.ScrollState categoryScrollState)
        {
            //矢印表示設定部分
            ArrowsActivation(categoryScrollState);

            // The arrows are composed off screen at the control's own size, so the PictureBox
            // locations, which are relative to this control, serve directly as drawing
            // coordinates. Visible, read below, also reports false whenever a parent of the box is
            // hidden.
            using (Image mapImage = new Bitmap(this.Width, this.Height))
            {
                using (Graphics offGraphics = Graphics.FromImage(mapImage))
                {
                    // Clearing to transparent lets whatever the caller already drew show through
                    // wherever an arrow is hidden.
                    offGraphics.Clear(Color.Transparent);

                    //Up
                    if (m_picUpArrow.Visible)
                    {
                        //Upを描画
                        offGraphics.DrawImage(m_picUpArrow.Image,
                            new Rectangle(m_picUpArrow.Location, m_picUpArrow.Size));
                    }
    
                    //Down
                    if (m_picDownArrow.Visible)
                    {
                        //Downを描画
                        offGraphics.DrawImage(m_picDownArrow.Image,
                            new Rectangle(m_picDownArrow.Location, m_picDownArrow.Size));
                    }
                    
                }

                // The composed bitmap is painted unscaled at this control's Location, in the
                // caller's coordinates.
                graphics.DrawImage(mapImage, new Rectangle(this.Location, mapImage.Size));
            }
        }

        /// <summary>
        /// クリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; child controls are handled by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ScrollArrowControler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.Name = "ScrollArrowControler";
            this.ResumeLayout(false);

        }
    }
}

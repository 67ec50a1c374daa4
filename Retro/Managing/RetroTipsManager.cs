/*
 * Shows a tooltip box beside the mouse once the cursor has rested for one second over a named
 * button. StartNoInputCheck restarts a one-second timer at the resting point, and SetMousePoint
 * stops it when the mouse moves. On Tick, m_bIsDrawing is set and the main form is asked to redraw
 * through the delegate. During that redraw, DrawTips builds the tip bitmap and paints it.
 * m_bIsDrawing is the state shared between the timer and the painter.
 */
using System;
using Retro.GUI;
using System.Drawing;
using System.Windows.Forms;

namespace Retro.Managing
{
    /// <summary>
    /// ツールチップ周りの処理を管理するクラス
    /// </summary>
    public class RetroTipsManager
    {
        private Helper.RetroHelper.MainFormDrawing    m_mainformDrawing;
        private Timer               m_timer;
        private Point               m_mousePoint;
        private bool                m_bIsDrawing;
        private RetroTipsStrings    m_tipsStrings;
        private bool                m_bIsCursorInMainForm;
        /// <summary>
        /// DrawTips also requires this flag. It starts false, so no tip appears until it is set.
        /// </summary>
        public bool IsCursorInMainForm { set { m_bIsCursorInMainForm = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RetroTipsManager(Helper.RetroHelper.MainFormDrawing mainformDrawing)
        {
            m_mainformDrawing   = mainformDrawing;
            m_timer             = new Timer();
            // One second of stillness is needed before a tip appears.
            m_timer.Interval    = 1000;
            m_timer.Tick        += new EventHandler(m_timer_Tick);
            m_bIsDrawing        = false;
            m_tipsStrings       = new RetroTipsStrings();
        }

        /// <summary>
        /// ツールチップ予約をする
        /// </summary>
        /// <param name="mousePoint">カーソルが一番最初に動きを止めた座標</param>
        public void StartNoInputCheck(Point mousePoint)
        {
            // Stopping and then starting restarts the countdown from a full second.
            m_timer.Stop();
            m_timer.Start();
            m_mousePoint    = mousePoint;
            // Hides any tip already showing until the new countdown ends.
            m_bIsDrawing    = false;
        }
        
        /// <summary>
        /// マウスの移動を検知したら停止してマウス位置を初期化する
        /// </summary>
        /// <param name="mousePoint">マウス位置</param>
        public void SetMousePoint(Point mousePoint)
        {
            m_timer.Stop();
            // m_bIsDrawing is left as it is, so a tip already showing is drawn at the new point on
            // the next redraw.
            m_mousePoint = mousePoint;
        }
        
        /// <summary>
        /// 条件を満たしていたらTipsを表示する
        /// </summary>
        public void DrawTips(Graphics formGraphics, string hoverButtonName, Size formSize)
        {
            if (m_bIsDrawing && hoverButtonName != string.Empty && m_bIsCursorInMainForm)
            {
                TipsData t = m_tipsStrings.GetMainScreenTips(hoverButtonName);
                // Buttons with no tip data show nothing.
                if (t == null) { return; }
                
                // サイズの取得
                Size titleSize, tipsSize, drawStringsRect;
                using (Font titleFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold)) titleSize = formGraphics.MeasureString(t.Title, titleFont).ToSize();
                tipsSize        = formGraphics.MeasureString(t.Text, SystemFonts.DefaultFont).ToSize();
                // The box is 2 px wider than the wider line and 2 px taller than both lines
                // together. For example, a title of 80×15 and text of 120×30 give 122×47.
                drawStringsRect = new Size(2, titleSize.Height + tipsSize.Height + 2);
                drawStringsRect.Width += titleSize.Width >= tipsSize.Width ? titleSize.Width : tipsSize.Width;
                using (Image tipsImage = new Bitmap(drawStringsRect.Width, drawStringsRect.Height))
                {
                    using (Graphics graphics = Graphics.FromImage(tipsImage))
                    {
                        graphics.Clear(Color.FromArgb(255, Color.LightGray));
                        // The border is inset by one pixel so its right and bottom edges fall
                        // inside the bitmap.
                        graphics.DrawRectangle(Pens.Black,      new Rectangle(Point.Empty, new Size(tipsImage.Width - 1, tipsImage.Height - 1)));
                        using (Font titleFont = new Font(SystemFonts.DefaultFont, FontStyle.Bold)) graphics.DrawString(t.Title, titleFont, Brushes.Black, 1, 1);
                        // The body text starts directly below the measured title height.
                        graphics.DrawString(t.Text,             SystemFonts.DefaultFont, Brushes.Black, 0f, titleSize.Height);
                    }

                    // The tip is placed half a cursor width to the right of the resting point, at
                    // the same Y.
                    Point position  = new Point(m_mousePoint.X + Cursor.Current.Size.Width / 2, m_mousePoint.Y);

                    // 端より外で表示しようとしていた場合
                    if (position.X + tipsImage.Width >= formSize.Width)
                    { position.X = m_mousePoint.X - Cursor.Current.Size.Width / 4 - tipsImage.Width; }

                    formGraphics.DrawImage(tipsImage, position.X, position.Y, tipsImage.Width, tipsImage.Height);
                }
            }
        }

        void m_timer_Tick(object sender, EventArgs e)
        {
            m_timer.Stop();
            // Set before Invoke, so the redraw it triggers already sees the flag.
            m_bIsDrawing = true;
            m_mainformDrawing.Invoke();
        }
    }
}

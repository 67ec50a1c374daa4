/*
 * Controls a volume knob that the main form paints. m_currentVolume indexes a list of frame images
 * loaded from resources, and Volume reports it divided by 10. The value changes through the mouse
 * wheel while the cursor is over the control, through left or right clicks pressed on black pixels
 * of the console mask, or through vertical left-drags that start on black pixels of the wheel
 * mask. Each of these clamps the index to the frame range, raises VolumeChange, and asks the main
 * form to redraw. VolumeControl changes the value from outside without raising the event. The
 * cursor switches to a hand over the wheel mask and back over the console mask.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Retro.Helper;
using Retro.Data;

namespace Retro.CustomControl
{
    public partial class RetroVolumeWheel : UserControl,IRetroCustomControl
    {
        //外側に公開する用のデリゲート
        public delegate void RetroVolumeWheelEventHandler();

        //外側に公開する用のイベント
        public event RetroVolumeWheelEventHandler VolumeChange;

        //メインフォームの描画メソッドを呼び出すデリゲート
        private RetroHelper.MainFormDrawing m_mainformDrawing;

        //ウィールの回転用画像
        private Image[] m_wheelImageArray;

        //現在設定されているボリューム
        private int m_currentVolume;

        //カーソルがエリアに入っているか
        private bool m_bIsCursorEnter;

        //カーソルによる判定用、Alpha値を画像から取得
        private Bitmap m_wheelMask;
        /// <summary>
        /// Black pixels mark where presses arm a click, and where the hand cursor is reset.
        /// </summary>
        private Bitmap m_consoleMask;

        //ホバー時に表示
        private Image m_hoverImage;

        //マウスでボリュームを増減操作したときの基準
        private Point m_mouseMoveBasePosition;
        
        //試験的に一時変化をマウス操作で変化できるように
        private bool m_bIsMoveWheel;

        /// <summary>
        /// Set on MouseDown when the press lands on a black console-mask pixel, and cleared on
        /// MouseUp; only then does MouseClick change the volume.
        /// </summary>
        private bool m_bIsClick;

        //カーソルが判定の上にあるとき
        private bool m_bIsCursorHand;

        /// <summary>
        /// 現在のボリュームを0～1.0で値を取得
        /// </summary>
        public float Volume
        {
            get
            {
                // Frame index divided by 10: index 7 gives 0.7, and 1.0 is reached only if there
                // is a frame at index 10.
                return (float)m_currentVolume / 10;
            }
        }

        /// <summary>
        /// コンストラクタ、初期状態をセットする
        /// </summary>
        public RetroVolumeWheel(RetroHelper.MainFormDrawing mainformDrawing)
        {
            InitializeComponent();

            m_mainformDrawing = mainformDrawing;
            
            //リソースから座標データを取得
            SetLocation();

            //そのほかの画像はすべて配列に格納している
            GetWheelImages();

            //画像から必要な情報をセットする
            this.Size = m_wheelImageArray.First().Size;
            // Starts at the last frame, that is the highest volume.
            m_currentVolume = m_wheelImageArray.Length - 1;
            m_bIsCursorEnter = false;

            //イベントをセットする
            MouseWheel += new MouseEventHandler(RetroVolumeWheel_MouseWheel);
            // Click, move, down and up work together: down arms the click and drag flags, move and
            // click use them, and up clears them.
            MouseClick += new MouseEventHandler(RetroVolumeWheel_MouseClick);
            MouseMove += new MouseEventHandler(RetroVolumeWheel_MouseMove);
            MouseDown += new MouseEventHandler(RetroVolumeWheel_MouseDown);
            MouseUp += new MouseEventHandler(RetroVolumeWheel_MouseUp);

            m_bIsMoveWheel = false;
            m_bIsClick = false;
        }

        /// <summary>
        /// MainFormの描画メソッドから呼ばれ描画を行います
        /// </summary>
        public void DrawingByGraphics(Graphics graphics)
        {
            //推奨されているのはMainFormの描画メソッドでここに来るが
            //設定上の理由でここに描画

            graphics.DrawImage(m_wheelImageArray[m_currentVolume], new Rectangle(this.Location, this.Size));

            // While the cursor is inside, the hover image is drawn over the frame, offset by (22,
            // 13) from the control's location and at the control's size.
            if (m_bIsCursorEnter)
            {
                Point point = this.Location;
                point.X += 22;
                point.Y += 13;
                graphics.DrawImage(m_hoverImage, new Rectangle(point, this.Size));
            }
        }

        /// <summary>
        /// コンソールのスライダーのデータ値と，
        /// ボリュームのデータ値が連動するようにボリュームを増減させるメソッド
        /// </summary>
        /// <param name="isNegative"></param>
        public void VolumeControl(bool isNegative)
        {
            // Moves one step and clamps to 0 to Length - 1; it neither raises VolumeChange nor
            // redraws, which is left to the caller.
            if (!isNegative)
            {
                //右側の値が大きくなれば音量の値も＋１する
                m_currentVolume++;
                if (m_currentVolume >= m_wheelImageArray.Length)
                    m_currentVolume = m_wheelImageArray.Length - 1;
            }
            else
            {
                //左側の値が大きくなれば音量の値も－１する
                m_currentVolume--;
                if (m_currentVolume < 0)
                    m_currentVolume = 0;
            }
        }

        /// <summary>
        /// リソースから座標データを取得
        /// </summary>
        private void SetLocation()
        {
            // The image's width and height become the control's location.
            using (Bitmap drawPoint = new Bitmap(typeof(MainForm), "Resources.DrawPoint.VolumeWheel.png"))
                this.Location = drawPoint.Size.SizeToPoint();
        }

        /// <summary>
        /// ボリュームを回転で表現するための画像をリソースから取得
        /// </summary>
        private void GetWheelImages()
        {
            // Lists frame names first so the array can be sized before the frames are placed by
            // their own numbers.
            List<string> frameNames = new List<string>();
            Type type = typeof(MainForm);

            foreach (string item in type.Assembly.GetManifestResourceNames())
            {
                // Mask and hover names are tested before the final else, so every other
                // "VolumeWheelImage." resource counts as a frame.
                if (item.Contains("VolumeWheelImage."))
                {
                    if (item.Contains("WheelMask.png"))
                        m_wheelMask = new Bitmap(type, item.Replace("Retro.", ""));
                    else if (item.Contains("ConsoleMask.png"))
                        m_consoleMask = new Bitmap(type, item.Replace("Retro.", ""));
                    else if (item.Contains("Hover.png"))
                        m_hoverImage = new Bitmap(type, item.Replace("Retro.", ""));
                    else
                        frameNames.Add(item);
                }
            }

            m_wheelImageArray = new Image[frameNames.Count];

            foreach (string item in frameNames)
            {
                // The segment just before "png" is the frame number; for a name ending ".3.png",
                // the frame goes to slot 3. The numbers must be integers from 0 to Count - 1, or
                // Parse or the array index throws.
                int index = int.Parse(item.Split('.')[RetroHelper.GetStrSplitIndex(item, "png", '.') - 1]);
                m_wheelImageArray[index] = new Bitmap(type, item.Replace("Retro.", ""));
            }
        }

        /// <summary>
        /// マスク画像の黒を判定する
        /// </summary>
        /// <param name="mask">マスクするビットマップ</param>
        /// <param name="mousePos">マウスの座標</param>
        /// <returns></returns>
        private bool CheckMaskColor(Bitmap mask, Point mousePos)
        {
            // Only fully opaque black matches, because Color.Black.ToArgb includes alpha 255; any
            // other pixel, including transparent black, returns false.
            if (mask.GetPixel(mousePos.X, mousePos.Y).ToArgb() == Color.Black.ToArgb())
                return true;

            return false;
        }

        /// <summary>
        /// マウスの座標がマスク範囲内かどうか
        /// </summary>
        /// <param name="mask">マスクするビットマップ</param>
        /// <param name="MousePos">マウスの座標</param>
        /// <returns></returns>
        private bool CheckCursorInMask(Bitmap mask,Point MousePos)
        {
            // Column and row 0 are excluded because the test is strict, and X and Y must also be
            // less than the mask's width and height.
            if (MousePos.X > 0 && MousePos.X < mask.Width && MousePos.Y > 0 && MousePos.Y < mask.Height)
                return true;

            return false;
        }

        /// <summary>
        /// カーソルを変えるかどうかを判定するメソッド
        /// </summary>
        /// <param name="mousePos">マウスの座標</param>
        /// <param name="button">押されているマウスボタン</param>
        private void CheckChengeCursor(Point mousePos, MouseButtons button)
        {
            //カーソルが少鼓判定範囲内でなければ
            if (!m_bIsCursorHand)
            {
                //マウスが画像の範囲内かどうか
                if (CheckCursorInMask(m_wheelMask, mousePos))
                {
                    // The hand cursor is switched on only over a black wheel-mask pixel; the flag
                    // then stays set until a console-mask pixel or MouseLeave clears it.
                    m_bIsCursorHand = CheckMaskColor(m_wheelMask, mousePos);

                    if (m_bIsCursorHand)
                    {
                        //カーソルを変える
                        Cursor = Cursors.Hand;
                    }

                }
            }
            else
            {
                // While the left button is held, as during a wheel drag, the hand cursor is kept
                // even over the console mask.
                if (button != MouseButtons.Left)
                {
                    //マウスが画像の範囲内かどうか
                    if (CheckCursorInMask(m_consoleMask, mousePos))
                    {
                        //カーソルを戻す
                        if (CheckMaskColor(m_consoleMask, mousePos))
                        {
                            Cursor = Cursors.Default;
                            m_bIsCursorHand = false;
                        }
                    }
                }
            }
        }

        #region MouseEvent
        //カーソルが触れたとき
        private void RetroVolumeWheel_MouseEnter(object sender, System.EventArgs e)
        {
            m_bIsCursorEnter = true;
            // WinForms delivers MouseWheel to the focused control, so focus is taken on entry to
            // receive wheel turns.
            Focus();      
            m_mainformDrawing.Invoke();
        }

        //カーソルが離れたとき
        private void RetroVolumeWheel_MouseLeave(object sender, System.EventArgs e)
        {
            m_bIsCursorEnter = false;
            // Resetting here means the next entry starts again from the wheel-mask test.
            m_bIsCursorHand = false;
            
            //カーソルを戻す
            Cursor = Cursors.Default;
            m_mainformDrawing.Invoke();
        }

        //マウスホイールを動かしたとき
        private void RetroVolumeWheel_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (m_bIsCursorEnter)
            {
                // Only the sign of Delta counts, so a delta of 120 or 240 gives one step; a delta
                // of 0 changes nothing but still raises VolumeChange.
                if (Math.Sign(e.Delta) == 1)
                {
                    //右回転なら＋
                    m_currentVolume++;
                }
                else if (Math.Sign(e.Delta) == -1)
                {

                    //左回転なら－
                    m_currentVolume--;
                }

                if (m_currentVolume >= m_wheelImageArray.Length)
                    m_currentVolume = m_wheelImageArray.Length - 1;

                if (m_currentVolume < 0)
                    m_currentVolume = 0;

                // Raised even when clamping left the value unchanged, for example on a further
                // upward turn at the top.
                if (VolumeChange != null)
                    VolumeChange();

                m_mainformDrawing.Invoke();
            }
        }

        //クリックしたとき
        private void RetroVolumeWheel_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks count only when the press began on the console mask; a middle click changes
            // nothing but still raises the event.
            if (m_bIsClick)
            {
                if (e.Button == MouseButtons.Left)
                {
                    m_currentVolume++;
                    if (m_currentVolume >= m_wheelImageArray.Length)
                        m_currentVolume = m_wheelImageArray.Length - 1;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    m_currentVolume--;
                    if (m_currentVolume < 0)
                        m_currentVolume = 0;
                }

                if (VolumeChange != null)
                    VolumeChange();


                m_mainformDrawing.Invoke();
            }
        }

        //マウスを動かしたとき
        private void RetroVolumeWheel_MouseMove(object sender, MouseEventArgs e)
        {
            
            // The cursor state is re-evaluated on every move, including during drags.
            CheckChengeCursor(e.Location, e.Button);

            if (e.Button == MouseButtons.Left)
            {
                if (m_bIsMoveWheel)
                {
                    // Each step moves the base point to the cursor, so every 3 pixels up or down
                    // step once. Example: press at y 50, move to 47 for +1, then 44 for +1 again.
                    // Back at 47 gives -1, and sideways moves change nothing.
                    if (Math.Abs(e.Y - m_mouseMoveBasePosition.Y) >= 3)
                    {
                        if (e.Y < m_mouseMoveBasePosition.Y)
                        {
                            m_currentVolume++;
                        }
                        else if (e.Y > m_mouseMoveBasePosition.Y)
                        {
                            m_currentVolume--;
                        }
                        m_mouseMoveBasePosition = e.Location;


                        // The base point has already moved, so at either end further drags keep
                        // raising VolumeChange without changing the value.
                        if (m_currentVolume >= m_wheelImageArray.Length)
                            m_currentVolume = m_wheelImageArray.Length - 1;

                        if (m_currentVolume < 0)
                            m_currentVolume = 0;

                        if (VolumeChange != null)
                            VolumeChange();

                        m_mainformDrawing.Invoke();
                    }
                }
            }
        }

        //クリックしたとき
        private void RetroVolumeWheel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The base point for drag steps is the press location.
                m_mouseMoveBasePosition = e.Location;
                // The drag is enabled only when the left press lands on a black wheel-mask pixel.
                m_bIsMoveWheel =
                    CheckMaskColor(m_wheelMask, e.Location);

                m_bIsClick = CheckMaskColor(m_consoleMask, e.Location);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right press only arms the click; other buttons leave both flags as MouseUp
                // last set them.
                m_bIsClick =
                    CheckMaskColor(m_consoleMask, e.Location);
            }
        }

        //離したとき
        private void RetroVolumeWheel_MouseUp(object sender, MouseEventArgs e)
        {
            // WinForms raises MouseClick before MouseUp, so the click handler still sees
            // m_bIsClick before it is cleared here.
            m_bIsMoveWheel = false;
            m_bIsClick = false;
        }
        #endregion
    }
}

using System.Drawing;
using System.Windows.Forms;
using Retro.Helper;
using Retro.Data;

namespace Retro.CustomControl
{
    /// <summary>
    /// The console's power switch. Like RetroTsugiButton it is never painted itself: the main form
    /// draws it onto its bitmap, and the control only supplies the bounds for the mouse.
    /// </summary>
    public class RetroPowerSwitch : UserControl, IRetroCustomControl
    {
        private RetroHelper.MainFormDrawing m_mainformDrawing;

        private Image m_imgCurrent;

        private Image m_imgOn;
        private Image m_imgOff;
        private Image m_imgHover;

        private bool m_bHover;

        public event TsugiButtonAction CallExitConfirming;

        /// <summary>
        /// The main form clears this after a declined exit, since the confirmation took the mouse
        /// and no MouseLeave may have come.
        /// </summary>
        public bool IsHover
        {
            get { return m_bHover; }
            set { m_bHover = value; }
        }

        public RetroPowerSwitch(RetroHelper.MainFormDrawing mainformDrawing)
        {
            m_mainformDrawing = mainformDrawing;

            // The size of the DrawPoint image is the switch's place on the form; the three
            // console images share one size.
            System.Type type = typeof(MainForm);
            using (Bitmap drawPoint = new Bitmap(type, "Resources.DrawPoint.PowerSwitch.png"))
                this.Location = drawPoint.Size.SizeToPoint();
            m_imgOn = new Bitmap(type, "Resources.Console.PowerSwitch.On.png");
            m_imgOff = new Bitmap(type, "Resources.Console.PowerSwitch.Off.png");
            m_imgHover = new Bitmap(type, "Resources.Console.PowerSwitch.Hover.png");
            this.Size = m_imgOn.Size;
            m_imgCurrent = m_imgOn;

            this.MouseEnter += RetroPowerSwitch_MouseEnter;
            this.MouseLeave += RetroPowerSwitch_MouseLeave;
            this.MouseClick += RetroPowerSwitch_MouseClick;
        }

        public void SetTurnOnImage()
        {
            m_imgCurrent = m_imgOn;
        }

        public void SetTurnOffImage()
        {
            m_imgCurrent = m_imgOff;
        }

        /// <summary>
        /// MainFormの描画メソッドから呼ばれ描画を行います
        /// </summary>
        public void DrawingByGraphics(Graphics graphics)
        {
            // The hover image stands in only for the On image; a switch turned off stays off.
            Image image = (m_bHover && m_imgCurrent == m_imgOn) ? m_imgHover : m_imgCurrent;
            graphics.DrawImage(image, this.Left, this.Top, this.Width, this.Height);
        }

        //カーソルが触れたとき
        private void RetroPowerSwitch_MouseEnter(object sender, System.EventArgs e)
        {
            m_bHover = true;
            m_mainformDrawing.Invoke();
        }

        //カーソルが離れたとき
        private void RetroPowerSwitch_MouseLeave(object sender, System.EventArgs e)
        {
            m_bHover = false;
            m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// The switch is shown off while the exit is being confirmed; the main form turns it back
        /// on if the user declines.
        /// </summary>
        private void RetroPowerSwitch_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            SetTurnOffImage();
            m_mainformDrawing.Invoke();

            if (CallExitConfirming != null)
                CallExitConfirming();
        }
    }
}

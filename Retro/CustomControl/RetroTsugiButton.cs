/*
 * Shows an image button that the main form paints: DrawingByGraphics draws the current image at
 * the control's bounds, and the mouse handlers choose which image that is. Entering selects the
 * hover image, pressing the select image, and leaving the normal one. Releasing gives hover or
 * normal and can raise ButtonAction. Each change asks the main form to redraw. The constructor
 * takes the images from a dictionary and the position from the size of an embedded resource image.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using Retro.Helper;
using Retro.Data;

namespace Retro.CustomControl
{
    public partial class RetroTsugiButton : UserControl,IRetroCustomControl
    {
        /// <summary>
        /// Called after each image change so the main form repaints the button.
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;

        /// <summary>
        /// The image DrawingByGraphics paints; it is always one of the three images below.
        /// </summary>
        private Image m_imgCurrent;

        private Image m_imgNormal;
        private Image m_imgHover;
        private Image m_imgSelect;

        /// <summary>
        /// Raised with no arguments by MouseUp when the release falls inside the control.
        /// </summary>
        public event TsugiButtonAction ButtonAction;

        /// <summary>
        /// コンストラクタ、画像を取得してセットしておく
        /// </summary>
        /// <param name="mainformDrawing"></param>
        /// <param name="initImages"></param>
        public RetroTsugiButton(RetroHelper.MainFormDrawing mainformDrawing,
                                Dictionary<string, Image> initImages)
        {
            InitializeComponent();

            m_mainformDrawing = mainformDrawing;

            // SetImages runs first because it sizes the control from the normal image.
            SetImages(initImages);
            SetLocation();
        }

        /// <summary>
        /// リソースから座標情報をセットする
        /// </summary>
        private void SetLocation()
        {
            // Resources are looked up in MainForm's assembly and, through the Bitmap(Type, string)
            // constructor, relative to MainForm's namespace.
            System.Type type = typeof(MainForm);
            foreach (string resource in type.Assembly.GetManifestResourceNames())
            {
                // Only the first resource whose name contains this text is used; if none matches,
                // the location is left unchanged.
                if (resource.Contains("DrawPoint.TsugiButton"))
                {
                    // The leading "Retro." is removed because Bitmap(Type, string) adds the type's
                    // namespace itself; the image's width and height become X and Y through
                    // SizeToPoint.
                    using (Bitmap drawPoint = new Bitmap(type, resource.Replace("Retro.", "")))
                        this.Location = drawPoint.Size.SizeToPoint();
                    break;
                }
            }
        }
        
        /// <summary>
        /// MainFormの描画メソッドから呼ばれ描画を行います
        /// </summary>
        public void DrawingByGraphics(Graphics graphics)
        {
            // The image is stretched to the control's current bounds on the main form's surface.
            graphics.DrawImage(m_imgCurrent, this.Left, this.Top, this.Width, this.Height);
        }

        /// <summary>
        /// Only the keys "Normal", "Hover" and "Select" are read, and other keys are ignored; a key
        /// that is absent leaves that image as it was.
        /// </summary>
        public void SetImages(Dictionary<string,Image> images)
        {            
            foreach (KeyValuePair<string, Image> item in images)
            {
                if (item.Key == "Normal")
                    m_imgNormal = item.Value;

                if (item.Key == "Hover")
                    m_imgHover = item.Value;

                if (item.Key == "Select")
                    m_imgSelect = item.Value;
            }

            // This resets the button to its normal look and size, so a Normal image must have been
            // given at some point, or m_imgCurrent.Width below has nothing to read.
            m_imgCurrent = m_imgNormal;
        
            this.Width = m_imgCurrent.Width;
            this.Height = m_imgCurrent.Height;
        }

        //カーソルが触れたとき
        private void RetroTsugiButton_MouseEnter(object sender, System.EventArgs e)
        {
            // The hover image shows while the cursor is over the button.
            m_imgCurrent = m_imgHover;
            m_mainformDrawing.Invoke();
        }

        //カーソルが離れたとき
        private void RetroTsugiButton_MouseLeave(object sender, System.EventArgs e)
        {
            m_imgCurrent = m_imgNormal;
            m_mainformDrawing.Invoke();
        }

        //クリックしたとき
        private void RetroTsugiButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button shows the selected image while it is held.
            m_imgCurrent = m_imgSelect;
            m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// Returns to Hover when released over the button, else to Normal. ButtonAction is raised
        /// after the redraw request, for any mouse button released over the button.
        /// </summary>
        private void RetroTsugiButton_MouseUp(object sender, MouseEventArgs e)
        {
            m_imgCurrent = ClientRectangle.Contains(e.Location) ? m_imgHover : m_imgNormal;
            m_mainformDrawing.Invoke();

            if (ButtonAction != null && ClientRectangle.Contains(e.Location))
                ButtonAction();
        }
    }
}

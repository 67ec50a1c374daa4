using System.Drawing.Drawing2D;
using System.Drawing;
using System.Windows.Forms;

namespace Retro.Data
{
    //화면에 나타나는 모든 커스텀 컨트롤러
    public interface IRetroCustomControl
    {
        /// <summary>
        /// Controls draw onto a Graphics supplied by the caller rather than creating their own.
        /// </summary>
        void DrawingByGraphics(Graphics graphics);
    }

    //화면을 나타내기 위해 쓰이는 모든 커스텀 컨트롤러
    public interface IRetroScreen
    {
        Image GetScreenImage();
        /// <summary>
        /// Callers pass the form's current location along with the close request.
        /// </summary>
        DialogResult ConfirmClose(Point formLocation);
    }
}

// SKELETON: compile-only placeholder (issue "Settings screen and power switch").
using System.Drawing;
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.CustomControl.Screens
{
    public class SettingScreen : UserControl, Retro.Data.IRetroCustomControl, Retro.Data.IRetroScreen
    {
        public event SettingScreenReturnEventHandler ReturnEvent;
        public SettingScreen(RetroHelper.MainFormDrawing mainformDrawing) { }
        public void SetParameterFromSettings() { }
        public void SetBeforeScreenImageBackground(Image image) { }
        public void DrawingByGraphics(Graphics graphics) { }
        public Image GetScreenImage() { return null; }
        public DialogResult ConfirmClose(Point formLocation) { return DialogResult.OK; }
    }
}

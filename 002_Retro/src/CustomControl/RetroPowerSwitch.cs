// SKELETON: compile-only placeholder (issue "Settings screen and power switch").
using System.Drawing;
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.CustomControl
{
    public class RetroPowerSwitch : Control, Retro.Data.IRetroCustomControl
    {
        public event TsugiButtonAction CallExitConfirming;
        public bool IsHover { get; set; }
        public RetroPowerSwitch(RetroHelper.MainFormDrawing mainformDrawing) { }
        public void SetTurnOnImage() { }
        public void SetTurnOffImage() { }
        public void DrawingByGraphics(Graphics graphics) { }
    }
}

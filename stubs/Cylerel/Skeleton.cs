// SKELETON: compile-only placeholder (issue "Licence library stand-in ... splash progress bar").
using System.Drawing;
using System.Windows.Forms;

namespace Cylerel
{
    public class cylerelProgressBar : Control
    {
        public enum BarStyle { Solid }
        public Color BarColor1 { get; set; }
        public Color BarColor2 { get; set; }
        public int BarPadding { get; set; }
        public Color BorderColor { get; set; }
        public int BorderThickness { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public int Value { get; set; }
        public BarStyle Style { get; set; }
        public Timer TMRUpdate = new Timer();
    }
}

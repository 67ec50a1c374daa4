// A stand-in for the maker's progress bar control (assembly Cylerel), which can't be had: a
// Control with the members the splash screen sets. It paints its border and a bar in proportion
// to Value, shaded from BarColor1 to BarColor2, and runs TMRUpdate, whose Tick the splash uses to
// redraw itself.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Cylerel
{
    public class cylerelProgressBar : Control
    {
        public enum BarStyle { Solid }

        /// <summary>
        /// Runs from the time the bar gets its window handle until the handle goes, so its Tick
        /// comes on the thread that shows the bar. Each Tick repaints the bar.
        /// </summary>
        public Timer TMRUpdate = new Timer();

        public Color BarColor1 { get; set; }
        public Color BarColor2 { get; set; }
        /// <summary>Space between the border and the bar.</summary>
        public int BarPadding { get; set; }
        public Color BorderColor { get; set; }
        public int BorderThickness { get; set; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        /// <summary>
        /// Only stored, as it may be set from another thread; the next Tick paints it. Values
        /// outside Minimum..Maximum are painted as the nearer end.
        /// </summary>
        public int Value { get; set; }
        /// <summary>Solid, the only style, paints one unbroken bar.</summary>
        public BarStyle Style { get; set; }

        public cylerelProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BarColor1 = Color.DarkOrange;
            BarColor2 = Color.Orange;
            BorderColor = Color.LightGray;
            BorderThickness = 1;
            Maximum = 100;
            TMRUpdate.Interval = 50;
            TMRUpdate.Tick += new EventHandler(TMRUpdate_Tick);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            TMRUpdate.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            TMRUpdate.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle inner = ClientRectangle;
            if (BorderThickness > 0)
            {
                using (SolidBrush border = new SolidBrush(BorderColor))
                {
                    g.FillRectangle(border, inner);
                }
                inner.Inflate(-BorderThickness, -BorderThickness);
                using (SolidBrush back = new SolidBrush(BackColor))
                {
                    g.FillRectangle(back, inner);
                }
            }
            inner.Inflate(-BarPadding, -BarPadding);
            if (inner.Width <= 0 || inner.Height <= 0 || Maximum <= Minimum)
            {
                return;
            }
            int value = Math.Max(Minimum, Math.Min(Maximum, Value));
            int width = (int)((long)inner.Width * (value - Minimum) / (Maximum - Minimum));
            if (width > 0)
            {
                // The shade spans the whole bar's room, so a colour stays at its place as the bar
                // grows.
                using (LinearGradientBrush bar = new LinearGradientBrush(inner, BarColor1, BarColor2, LinearGradientMode.Horizontal))
                {
                    g.FillRectangle(bar, new Rectangle(inner.X, inner.Y, width, inner.Height));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TMRUpdate.Dispose();
            }
            base.Dispose(disposing);
        }

        private void TMRUpdate_Tick(object sender, EventArgs e)
        {
            Invalidate();
        }
    }
}

using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Retro.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Program.Main as users start it: the splash, the main window, the start-up animation and
        /// the licence check, which with no licence server ends at its error dialog. After OK the
        /// main form closes and Main returns.
        /// </summary>
        [Fact]
        public void StartEndsAtTheLicenceRefusal()
        {
            Ui.Run(Ui.ReloadFonts);
            var shown = Ui.Run(() => Ui.Answering(() =>
                typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null)));

            string refusal = Assert.Single(shown);
            Assert.True(refusal.Contains(GUI.RetroStrings.Licensing_CouldNotConnect) || refusal.Contains(GUI.RetroStrings.Licensing_KillSwitch), refusal);
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }

        /// <summary>
        /// The splash's drop shadow: with the shadow below right, baseOffset keeps the image at the
        /// origin, and the shadow's blur fades evenly on both sides.
        /// </summary>
        [Fact]
        public void SplashDropShadowBlursEvenlyAroundTheShadow()
        {
            Ui.Run(() =>
            {
                using (SplashScreenForm splash = new SplashScreenForm())
                using (Bitmap image = new Bitmap(10, 10))
                {
                    using (Graphics graphics = Graphics.FromImage(image))
                        graphics.Clear(Color.Red);
                    object[] args = { image, 2, new Point(3, 3), Color.Black, null };
                    Bitmap shadowed = (Bitmap)Ui.Call(splash, "AppendDropShadow", args);
                    Assert.Equal(Point.Empty, args[4]);
                    int[] column = Enumerable.Range(1, 14).Select(y => (int)shadowed.GetPixel(12, y).A).ToArray();
                    Assert.Equal(column.Reverse(), column);
                    Assert.NotEqual(0, column[0]);
                }
            });
        }
    }
}

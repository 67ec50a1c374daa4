using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Retro.CustomControl;
using Xunit;

namespace Retro.Tests
{
    /// <summary>
    /// The settings, help and credit screens after the licence check. The system's opener is a
    /// script named xdg-open put first on PATH, which logs what it is asked to open.
    /// </summary>
    public class ScreenJobsTests
    {
        static string FakeOpener(string dir)
        {
            string log = Path.Combine(dir, "opened");
            Ui.Script(Path.Combine(dir, "xdg-open"), log);
            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }

        static void Mouse(Control control, string handler, Point at)
        {
            Ui.Call(control, handler, new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0));
        }

        /// <summary>
        /// Ctrl+I: on the options page, Cancel leaves Program.Settings and OK stores the value,
        /// which the registry keeps at close and gives back at the next start.
        /// </summary>
        [Fact]
        public void SettingsOkStoresCancelLeavesAndTheRegistryKeeps()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.PastLicence();
                Program.Settings.NumVariations = 5;
                var screen = Ui.Get<Control>(form, "m_settingScreen");
                var page = Ui.Get<Control>(screen, "m_setting3");
                Control plus = page.Controls.OfType<RetroNumericUpDown>().Single().Controls.Cast<Control>().First(c => c.Text == "+");
                foreach (string button in new[] { "m_btnCancel", "m_btnOK" })
                {
                    Ui.Press(form, Keys.I | Keys.Control);
                    while (!page.Visible)
                        Ui.Click(screen.Controls["m_btnNext"]);
                    Ui.Click(plus);
                    Ui.Click(screen.Controls[button]);
                    Assert.True(form.Controls.Contains(form.MainScreen));
                    Assert.Equal(button == "m_btnOK" ? 6u : 5u, Program.Settings.NumVariations);
                }
                form.Close();

                Program.Settings = new Settings();
                form = Ui.PastLicence();
                Assert.Equal(6u, Program.Settings.NumVariations);
                Program.Settings = new Settings();
                form.Close();
            });
        }

        /// <summary>F1 opens the manual beside the exe; without it, the "Not found" dialog.</summary>
        [Fact]
        public void HelpOpensTheManualOrSaysNotFound()
        {
            string log = FakeOpener(Ui.TempDir());
            string manual = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "DSP Retro Manual (EN).pdf");
            List<string> shown = null;
            Ui.Run(() =>
            {
                MainForm form = Ui.PastLicence();
                Ui.Press(form, Keys.F1);
                File.Move(manual, manual + ".away");
                try { shown = Ui.Answering(() => Ui.Press(form, Keys.F1)); }
                finally { File.Move(manual + ".away", manual); }
                form.Close();
            });

            Assert.Contains("Not found", Assert.Single(shown));
            Assert.Equal(new[] { manual }, Ui.Lines(log));
        }

        /// <summary>
        /// The credits button shows the credit screen; hovering a hotspot draws its image, the
        /// maker hotspot (6) and the banner open their links, and Back returns to the main screen.
        /// </summary>
        [Fact]
        public void CreditsHoverLinksAndBack()
        {
            string log = FakeOpener(Ui.TempDir());
            Ui.Run(() =>
            {
                MainForm form = Ui.PastLicence();
                Mouse(Ui.Get<Control>(form, "m_tsugiButton"), "OnMouseUp", Point.Empty);
                var screen = Ui.Get<Control>(form, "m_creditScreen");
                Assert.True(form.Controls.Contains(screen) && !form.Controls.Contains(form.MainScreen));

                Bitmap mask = Ui.Get<Bitmap>(screen, "m_mask"), shown = Ui.Get<Bitmap>(form, "m_formBitmap");
                Point maker = Enumerable.Range(0, mask.Width * mask.Height).Select(i => new Point(i % mask.Width, i / mask.Width)).First(p => mask.GetPixel(p.X, p.Y).R == 6);
                Point onScreen = maker + (Size)screen.Location;
                Color before = shown.GetPixel(onScreen.X, onScreen.Y);
                Mouse(screen, "OnMouseMove", maker);
                Assert.NotEqual(before, shown.GetPixel(onScreen.X, onScreen.Y));
                Mouse(screen, "OnMouseClick", maker);
                Mouse(screen.Controls.OfType<PictureBox>().Single(), "OnMouseClick", Point.Empty);

                Ui.Click(screen.Controls["m_btnBack"]);
                Assert.True(form.Controls.Contains(form.MainScreen) && !form.Controls.Contains(screen));
                form.Close();
            });

            Assert.Equal(new[] { "http://vendor.example/?page_id=28", "http://www.maker-studio.example" }, Ui.Lines(log, 2).OrderBy(l => l));
        }
    }
}

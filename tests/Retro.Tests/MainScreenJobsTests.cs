/*
 * Drives the main form from the state after the licence check with key presses, clicks and private
 * members reached through the Ui helpers, and checks what the screen and engine show. The tests
 * cover browsing categories and sounds, playing and stopping voices, the volume wheel, slider
 * shaping, skins and the settings saved at close, button drawing, tips and exit. Small helpers
 * read the shown sliders, the synth manager's patch and its count of playing voices, so one test
 * can compare the screen with the patch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Retro.CustomControl;
using Retro.Managing;
using Xunit;

namespace Retro.Tests
{
    /// <summary>
    /// The main screen's jobs, from the state after the licence check.
    /// </summary>
    public class MainScreenJobsTests
    {
        /// <summary>
        /// The sliders on the main screen in its child order; this is empty when no sound is
        /// chosen, as after moving up to Weapons.
        /// </summary>
        static List<RetroRandomRangeSlider> Sliders(MainForm form)
        {
            return form.MainScreen.ChiledControls.OfType<RetroRandomRangeSlider>().ToList();
        }

        /// <summary>
        /// The patch held by the form's private synth manager, read by field name. Its meta
        /// parameters should match the sliders, and its voices show whether a sound plays.
        /// </summary>
        static tsugiSynth.Patch Patch(MainForm form)
        {
            return Ui.Get<RetroSynthManager>(form, "m_retroSynthManager").Patch;
        }

        [Fact]
        public void BrowseSelectsByMouseAndKeysAndLoadsTheSound()
        {
            Ui.Run(() =>
            {
                var form = Ui.PastLicence();
                var categories = Ui.Get<CategoryManager>(form.MainScreen, "m_categoryManager");
                Assert.Equal(new[] { "Weapons", "Character", "Collectable", "Event", "Scifi" }, categories.CategoryNames);
                Ui.Click(form.MainScreen, 60, 175);     // the second category slot
                Assert.Equal("Character", form.MainScreen.SelectedCategory);
                Ui.Click(form.MainScreen, 150, 50);     // the second sound slot
                Assert.Equal("Crush", form.MainScreen.SelectedSound);
                Ui.Press(form, Keys.Right);
                Assert.Equal("Fall", form.MainScreen.SelectedSound);
                // After a sound loads, the sliders follow the patch's meta parameters one to one,
                // in the same order.
                Assert.Equal(Patch(form).MetaParameters.Select(m => m.Name), Sliders(form).Select(s => s.ParamName));
                Assert.True(Ui.Get<SoundManager>(categories, "m_soundManager").HasBackground);
                form.MainScreen.AddSliders(0, new tsugiSynth.MetaParameter[0]);    // a sound with no parameters
                Assert.Empty(Sliders(form));

                // Moving up to the first category leaves no sound chosen there, so the sliders are
                // cleared.
                Ui.Press(form, Keys.Up);
                Assert.Equal("Weapons", form.MainScreen.SelectedCategory);
                Assert.Empty(Sliders(form));
                Ui.Call(form, "Play");                      // as Space does, with no sound chosen
                Ui.Press(form, Keys.Control | Keys.Right);  // Weapons has more sounds than slots
                Ui.Click(form.MainScreen, 50, 50);
                Assert.Equal("Bomb", form.MainScreen.SelectedSound);

                Ui.Press(form, Keys.Control | Keys.Down);   // five categories in four slots
                Ui.Click(form.MainScreen, 60, 120);
                Assert.Equal("Character", form.MainScreen.SelectedCategory);
                var arrows = form.MainScreen.ChiledControls.OfType<CustomControl.RetroControls.ScrollArrowController>().Single();
                // One click on the up arrow scrolls the categories back by one slot, so the same
                // point (60,120) that hit Character now hits Weapons.
                Ui.Click(Ui.Get<PictureBox>(arrows, "m_picUpArrow"), 2, 2);
                Ui.Click(form.MainScreen, 60, 120);
                Assert.Equal("Weapons", form.MainScreen.SelectedCategory);
                Ui.Press(form, Keys.Left);                  // the last sound, below the slots shown
                Assert.Equal(categories.SoundNames.Last(), form.MainScreen.SelectedSound);
                // Wrapping left to the last sound scrolls the Weapons sound list to position 4,
                // which brings that sound into view.
                Assert.Equal(4u, Ui.Get<ScrollManager>(form.MainScreen, "m_scrollManager").GetSoundCurrentScrollPosition("Weapons"));
                form.Close();
            });
        }
    
        [Fact]
        public void CategoryKeysDoNothingWithNoAddOns()
        {
            // The AddOns folder beside the program assembly is moved aside and an empty one is
            // made in its place, so a new category manager finds no categories.
            string addOns = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "AddOns");
            System.IO.Directory.Move(addOns, addOns + ".off");
            try
            {
                System.IO.Directory.CreateDirectory(addOns);
                Ui.Run(() =>
                {
                    var none = new CategoryManager();
                    Assert.Equal(0, none.NumberOfCategory);
                    // With zero categories, both key directions must return without throwing.
                    none.MovingSelectedCategoryFromKey(false);
                    none.MovingSelectedCategoryFromKey(true);
                });
            }
            finally
            {
                // The empty folder has to be deleted first because Directory.Move throws when the
                // target exists. This runs in finally, so the folder comes back even when the test
                // fails.
                System.IO.Directory.Delete(addOns);
                System.IO.Directory.Move(addOns + ".off", addOns);
            }
        }

        /// <summary>
        /// The number of voices in the patch's private collection: 1 after a play, 0 after
        /// Ctrl+Space.
        /// </summary>
        static int Voices(MainForm form)
        {
            return Ui.Get<System.Collections.ICollection>(Patch(form), "m_voices").Count;
        }

        /// <summary>Selects the n-th sound (from 1) of the first category.</summary>
        static MainForm WithSound(int n)
        {
            var form = Ui.PastLicence();
            // Each Right press moves one sound on, so n presses select the n-th sound of the first
            // category.
            for (int i = 0; i < n; i++)
                Ui.Press(form, Keys.Right);
            return form;
        }

        [Fact]
        public void PlayStartsTheSoundWithTheSliderStepsAndCtrlStopsIt()
        {
            Ui.Run(() =>
            {
                var form = WithSound(5);    // Earthquake, the longest
                // The patch's live parameter values. The copy is taken before the shaping key, so
                // the test can show that the play carries the slider step into them.
                var values = Ui.Get<Dictionary<string, float>>(Patch(form), "m_values");
                var before = new Dictionary<string, float>(values);
                Ui.Press(form, Keys.Shift | Keys.Right);
                Ui.Press(form, Keys.Space);
                Assert.Equal(1, Voices(form));
                Assert.NotEqual(before, values);
                Ui.Press(form, Keys.Control | Keys.Space);
                Assert.Equal(0, Voices(form));

                Ui.Click(form, 395, 630);   // the Play button
                Assert.Equal(1, Voices(form));
                var sprite = Ui.Get<AnimationManager>(form.MainScreen, "m_animationManager");
                // A busy background worker means the sprite animation started with the play.
                Assert.True(Ui.Get<System.ComponentModel.BackgroundWorker>(sprite, "m_backgdoundWorker").IsBusy);

                var wheel = Ui.Get<RetroVolumeWheel>(form, "m_volumeWheel");
                float volume = wheel.Volume;
                // Ctrl+Shift+Down lowers the wheel by key. The engine only takes the new volume at
                // the next play.
                Ui.Press(form, Keys.Control | Keys.Shift | Keys.Down);
                Assert.True(wheel.Volume < volume);
                Ui.Press(form, Keys.Space);             // the wheel's volume goes with the next play
                Assert.Equal(wheel.Volume, Ui.Get<float>(Program.Engine, "m_volume"));
                Ui.Click(wheel, 2, 40);                 // a click on the wheel sets it at once
                Assert.Equal(volume, Ui.Get<float>(Program.Engine, "m_volume"));
                // A drag on the wheel steps once per 3 pixels moved up or down, and sets it at once.
                Ui.Call(wheel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 40, 0));
                // Worked example: y goes from 40 to 43, which is 3 pixels down and one step lower,
                // and the engine gets the value at once.
                Ui.Call(wheel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 10, 43, 0));
                float down = wheel.Volume;
                Assert.True(down < volume);
                Assert.Equal(down, Ui.Get<float>(Program.Engine, "m_volume"));
                // Moving only in x (10 to 12) at the same y changes nothing.
                Ui.Call(wheel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 12, 43, 0));
                Assert.Equal(down, wheel.Volume);
                // Going back to y 40 is 3 pixels up, one step up, which returns to the starting
                // volume.
                Ui.Call(wheel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 12, 40, 0));
                Assert.Equal(volume, Ui.Get<float>(Program.Engine, "m_volume"));
                Ui.Call(wheel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 12, 40, 0));
                // The worker is taken before Close so it can still be polled after the form is
                // disposed.
                var worker = Ui.Get<System.ComponentModel.BackgroundWorker>(sprite, "m_backgdoundWorker");
                form.Close();                           // while the animation runs: it stops for good
                // Messages are pumped for up to 400 ms or until the worker stops. Wait itself
                // never fails, so the assert after it decides.
                Wait(400, () => !worker.IsBusy);
                Assert.False(worker.IsBusy);
            });
        }

        [Fact]
        public void ShapeMovesSlidersAndRangesAndKeepsThemPerSound()
        {
            Ui.Run(() =>
            {
                var form = WithSound(1);
                // The first slider of the first sound. Shift with arrows moves its position, then
                // its random range.
                var slider = Sliders(form)[0];
                string position = slider.SliderPosition;
                Ui.Press(form, Keys.Shift | Keys.Right);
                Assert.NotEqual(position, slider.SliderPosition);
                position = slider.SliderPosition;
                string left = slider.RandomRangeLeftPosition;
                Ui.Press(form, Keys.Shift | Keys.Up);
                Assert.NotEqual(left, slider.RandomRangeLeftPosition);

                Ui.Press(form, Keys.Control | Keys.F);  // All spreads every range
                Assert.All(Sliders(form), s => Assert.NotEqual(s.RandomRangeLeftPosition, s.RandomRangeRightPosition));

                Ui.Press(form, Keys.R);                 // Random: each render takes a step in the range
                var steps = new HashSet<int>();
                // Each call renders once and picks a step inside the spread range, and 40 picks
                // are collected. More than one distinct step shows that Random varies the value.
                for (int i = 0; i < 40; i++)
                {
                    Ui.Call(form, "SetMetaParametersFromMainScreen");
                    steps.Add(Sliders(form)[0].GetCurrentStep(true));
                }
                Assert.True(steps.Count > 1);

                Ui.Press(form, Keys.Control | Keys.A);  // Auto replays on a slider's release
                // A click is a press and a release on the slider. With Auto on, that release plays
                // the sound, so one voice follows.
                Ui.Click(Sliders(form)[0], 5, 20);
                Assert.Equal(1, Voices(form));

                // Going to the next sound and back restores the moved position, so slider settings
                // are kept per sound.
                string kept = Sliders(form)[0].SliderPosition;
                Ui.Press(form, Keys.Right);
                Ui.Press(form, Keys.Left);
                Assert.Equal(kept, Sliders(form)[0].SliderPosition);
                form.Close();
            });
        }
    
        [Fact]
        public void SkinKeysSwitchTheSkinAndItIsSavedAtClose()
        {
            Ui.Run(() =>
            {
                var form = Ui.PastLicence();
                var skins = Ui.Get<SkinManager>(form, "m_skinManager");
                // Number keys on the main row and on the numpad both choose skins by number. The
                // form takes the size of the chosen skin image.
                Ui.Press(form, Keys.D2);
                Assert.Equal(skins.GetSkinName(2), Program.Settings.SkinName);
                Assert.Equal(skins.CurrentSkinImage.Size, form.Size);
                Ui.Press(form, Keys.NumPad1);
                Assert.Equal(skins.GetSkinName(1), Program.Settings.SkinName);
                // A skin whose button lacks its Hover image takes the first skin's button.
                var second = Ui.Get<System.Collections.IDictionary>(skins, "m_skinDataDic")[skins.GetSkinName(2)];
                // The Hover stream of the second skin is cleared through its private setter. The
                // three images that come back show the gap is filled and not dropped.
                Ui.Call(second, "SetTsugiButtonStream", "Hover", null);
                Assert.Equal(3, skins.GetCurrentTsugiButtonImages(skins.GetSkinName(2)).Count);
                Ui.Press(form, Keys.D2);
                // Skin 2 is left chosen, so the value written at close can be checked.
                form.Close();

                // A fresh Settings reads back what closing the form wrote.
                var saved = new Settings();
                saved.Read();
                Assert.Equal(skins.GetSkinName(2), saved.SkinName);
                // With no DefaultExporter value under Paths, the other values are still read.
                using (var paths = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Cylerel\DSP Retro\Settings\Paths", true))
                    paths.DeleteValue("DefaultExporter");
                saved = new Settings();
                saved.Read();
                Assert.Equal(skins.GetSkinName(2), saved.SkinName);
            });
        }

        [Fact]
        public void TheSelectedButtonIsDrawnAtItsSelectPoint()
        {
            Ui.Run(() =>
            {
                // Two 4x4 solid buttons, red and blue, are tagged with their colour names. They
                // get normal draw points (0,0) and (10,0) and select points (0,10) and (10,10).
                ImageManager images = new SoundImageManager(typeof(MainForm));
                var buttons = new List<System.Drawing.Image>();
                foreach (var color in new[] { System.Drawing.Color.Red, System.Drawing.Color.Blue })
                {
                    var button = new System.Drawing.Bitmap(4, 4);
                    using (var g = System.Drawing.Graphics.FromImage(button))
                        g.Clear(color);
                    button.Tag = color.Name;
                    buttons.Add(button);
                }
                Ui.Set(images, "m_currentDrawNormalImageList", buttons);
                Ui.Set(images, "m_drawPointList", new List<System.Drawing.Point> { new System.Drawing.Point(0, 0), new System.Drawing.Point(10, 0) });
                Ui.Set(images, "m_selectImageDrawPointList", new List<System.Drawing.Point> { new System.Drawing.Point(0, 10), new System.Drawing.Point(10, 10) });
                // The selected button is matched by its Tag name and drawn at its select point,
                // not its normal point.
                images.CurrentSelectName = "Blue";
                using (var screen = new System.Drawing.Bitmap(20, 20))
                {
                    using (var g = System.Drawing.Graphics.FromImage(screen))
                        images.DrawImages(g);
                    // Worked example: red stays at (0,0) and covers pixel (1,1). The blue slot at
                    // (10,0) stays transparent (ARGB 0), and blue shows at (11,11).
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), screen.GetPixel(1, 1).ToArgb());
                    Assert.Equal(0, screen.GetPixel(11, 1).ToArgb());
                    Assert.Equal(System.Drawing.Color.Blue.ToArgb(), screen.GetPixel(11, 11).ToArgb());
                }
            });
        }

        /// <summary>
        /// Pumps the message loop in 20 ms sleeps until the time is up or until returns true. With
        /// no condition it waits the whole time.
        /// </summary>
        static void Wait(int milliseconds, System.Func<bool> until = null)
        {
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds && (until == null || !until()))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void ATipShowsAfterTheMouseRestsOnASystemButton()
        {
            Ui.Run(() =>
            {
                var form = Ui.PastLicence();
                var bitmap = Ui.Get<System.Drawing.Bitmap>(form, "m_formBitmap");
                // Counts light grey pixels in every second row and column of x 600..997, y
                // 200..259 in the form's private back bitmap, where the tip appears.
                System.Func<int> tipPixels = () =>
                {
                    int n = 0;
                    for (int x = 600; x < 998; x += 2)
                        for (int y = 200; y < 260; y += 2)
                            if (bitmap.GetPixel(x, y).ToArgb() == System.Drawing.Color.LightGray.ToArgb())
                                n++;
                    return n;
                };
                // The mouse must enter the form before the move over the Setting button starts the
                // rest timer.
                Ui.Call(form, "OnMouseEnter", System.EventArgs.Empty);
                Ui.Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 890, 218, 0));   // the Setting button
                // After half a second no tip is drawn yet, and within a further 1.5 seconds it
                // must appear.
                Wait(500);
                Assert.Equal(0, tipPixels());
                Wait(1500, () => tipPixels() > 0);
                Assert.NotEqual(0, tipPixels());
                form.Close();
            });
        }

        [Fact]
        public void ExitAsksThenTurnsOffAndClosesWritingTheLog()
        {
            Ui.Run(() =>
            {
                var form = Ui.PastLicence();
                // The logger's private file path, kept so its write time can be compared after the
                // form is gone.
                string log = Ui.Get<string>(Program.Logger, "m_fileName");
                // The start time is set one second back, so a log write in the same second as the
                // start still counts.
                var started = System.DateTime.Now.AddSeconds(-1);
                // Escape asks once. Answering No keeps the form open with its main screen.
                var asked = Ui.Answering(() => Ui.Press(form, Keys.Escape), DialogResult.No);
                Assert.Single(asked);
                Assert.False(form.IsDisposed);
                Assert.Contains(form.MainScreen, form.Controls.Cast<Control>());

                // Answering Yes to the power switch takes the main screen away at once for the
                // turn-off animation. The form is then disposed within 10 seconds.
                Ui.Answering(() => Ui.Click(Ui.Get<Control>(form, "m_powerSwitch"), 5, 5), DialogResult.Yes);
                Assert.DoesNotContain(form.MainScreen, form.Controls.Cast<Control>());  // the turn-off animation
                Wait(10000, () => form.IsDisposed);
                Assert.True(form.IsDisposed);
                // The log file must have been written during the close.
                Assert.True(System.IO.File.GetLastWriteTime(log) >= started);
            });
        }
    }
}

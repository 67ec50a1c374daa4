using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Retro.CustomControl;
using Retro.GUI;
using Retro.Helper;
using Xunit;

namespace Retro.Tests
{
    /// <summary>
    /// The jobs on the sound chosen after the licence check: patches, audio files, export and the
    /// audio editor, with files in a temporary folder.
    /// </summary>
    public class FileJobsTests
    {
        /// <summary>The main form with the first sound of the second category chosen by keys.</summary>
        internal static MainForm WithSound()
        {
            MainForm form = Ui.PastLicence();
            Ui.Press(form, Keys.Down);
            Ui.Press(form, Keys.Right);
            return form;
        }

        static string Sliders(MainForm form)
        {
            return form.MainScreen.SelectedCategory + "/" + form.MainScreen.SelectedSound + string.Concat(form.MainScreen.ChiledControls.OfType<RetroRandomRangeSlider>()
                .Select(s => " " + s.ParamName + "=" + s.SliderPosition + "[" + s.RandomRangeLeftPosition + "," + s.RandomRangeRightPosition + "]"));
        }

        [StructLayout(LayoutKind.Sequential)]
        struct SF_INFO { public long frames; public int samplerate, channels, format, sections, seekable; }
        [DllImport("libsndfile.so.1")] static extern IntPtr sf_open(string path, int mode, ref SF_INFO info);
        [DllImport("libsndfile.so.1")] static extern long sf_readf_float(IntPtr file, float[] data, long frames);
        [DllImport("libsndfile.so.1")] static extern int sf_close(IntPtr file);

        /// <summary>The major format libsndfile reads in a file (0x010000 WAV, 0x170000 FLAC), and its peak.</summary>
        static Tuple<int, float> ReadAudio(string path)
        {
            SF_INFO info = new SF_INFO();
            IntPtr file = sf_open(path, 0x10, ref info);
            Assert.NotEqual(IntPtr.Zero, file);
            float[] data = new float[info.frames * info.channels];
            sf_readf_float(file, data, info.frames);
            sf_close(file);
            return Tuple.Create(info.format & 0x0FFF0000, data.Max(Math.Abs));
        }

        /// <summary>
        /// A patch saved with moved sliders and widened random ranges comes back from the command
        /// line at the next start; a file whose root is not DSPsound shows the load-error dialog.
        /// </summary>
        [Fact]
        public void PatchRoundTripAndLoadError()
        {
            string dir = Ui.TempDir(), patch = Path.Combine(dir, "coin.dspRetro"), other = Path.Combine(dir, "other.dspRetro"), missing = Path.Combine(dir, "missing.dspRetro");
            File.WriteAllText(other, "<other/>");
            Ui.Run(() =>
            {
                MainForm form = WithSound();
                string chosen = Sliders(form);
                Ui.Press(form, Keys.Right | Keys.Shift);
                Ui.Press(form, Keys.Up | Keys.Shift);
                string saved = Sliders(form);
                Assert.NotEqual(chosen, saved);
                Ui.Call(form, "SavePatch", patch);
                form.Close();

                form = Ui.PastLicence(patch);
                Assert.Equal(saved, Sliders(form));
                var shown = Ui.Answering(() => Assert.False((bool)Ui.Call(form, "LoadPatch", other)));
                Assert.Contains(RetroStrings.LoadPatch_ErrorText1 + other, shown.Last());
                // A patch of an add-on that isn't installed fails to load and leaves the choice as it was.
                File.WriteAllText(missing, File.ReadAllText(patch).Replace("\"Character\"", "\"Racing\""), System.Text.Encoding.Unicode);
                Ui.Answering(() => Assert.False((bool)Ui.Call(form, "LoadPatch", missing)));
                Assert.Equal(saved, Sliders(form));
                form.Close();
            });
        }

        /// <summary>
        /// Ctrl+W through the file dialog: one file in the format of the chosen filter (WAVE),
        /// then NumVariations files _01.._NN when variations are not for game export only.
        /// </summary>
        [Fact]
        public void SaveAudioWritesOneFileOrVariations()
        {
            string dir = Ui.TempDir();
            Ui.Run(() =>
            {
                MainForm form = WithSound();
                Program.Settings.NumVariations = 3;
                Program.Settings.VariationsForGameExportOnly = true;
                Ui.Choosing(() => Ui.Press(form, Keys.W | Keys.Control), Path.Combine(dir, "one"));
                Program.Settings.VariationsForGameExportOnly = false;
                Ui.Choosing(() => Ui.Press(form, Keys.W | Keys.Control), Path.Combine(dir, "var.flac"));
                Program.Settings = new Settings();
                form.Close();
            });

            Assert.Equal(new[] { "one.wav", "var_01.flac", "var_02.flac", "var_03.flac" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            foreach (string file in Directory.GetFiles(dir))
            {
                var audio = ReadAudio(file);
                Assert.Equal(file.EndsWith(".wav") ? 0x010000 : 0x170000, audio.Item1);
                Assert.True(audio.Item2 > 0.1f, file + " is silent");
            }
        }

        /// <summary>Whether a selector, drawn as the main form draws it, shows its item: light pixels inside its label.</summary>
        static bool ShowsItem(Control selector)
        {
            Rectangle inside = Rectangle.Inflate(selector.Controls.OfType<Label>().Single().Bounds, -1, -1);
            using (Bitmap bitmap = new Bitmap(selector.Width, selector.Height))
            {
                RetroHelper.DrawToBitmap(selector, bitmap, new Rectangle(Point.Empty, selector.Size));
                return Enumerable.Range(inside.Left, inside.Width).Any(x => Enumerable.Range(inside.Top, inside.Height).Any(y => bitmap.GetPixel(x, y).GetBrightness() > 0.4f));
            }
        }

        /// <summary>
        /// Ctrl+G shows the default exporter inside the export screen: each of the four has its
        /// project button, OK and Cancel on the screen. ADX2: Cancel returns without exporting;
        /// with a project chosen its selector shows the item, and OK with one cue per sound
        /// renders NumVariations files into the project. Wwise: OK exports into a .wproj project.
        /// </summary>
        [Fact]
        public void ExportToTheDefaultExporter()
        {
            string dir = Ui.TempDir(), project = Path.Combine(dir, "X.atmcproject"), wwise = Path.Combine(Ui.TempDir(), "W.wproj");
            File.WriteAllText(project, "<project/>");
            File.WriteAllText(wwise, "<project/>");
            Ui.Run(() =>
            {
                MainForm form = WithSound();
                Program.Settings.NumVariations = 2;
                Control screen = Ui.Get<Control>(form, "m_exporterScreen"), panel;
                foreach (Settings.Exporter exporter in new[] { Settings.Exporter.FMOD, Settings.Exporter.GameMaker, Settings.Exporter.Wwise, Settings.Exporter.ADX2 })
                {
                    Program.Settings.DefaultExporter = exporter;
                    Ui.Press(form, Keys.G | Keys.Control);
                    panel = Assert.Single(screen.Controls.Cast<Control>());
                    foreach (Control button in panel.Controls.Cast<Control>().Where(c => c.Name.StartsWith("m_btn")))
                        Assert.True(screen.ClientRectangle.Contains(new Rectangle(panel.Location + (Size)button.Location, button.Size)), exporter + " " + button.Name);
                    if (exporter == Settings.Exporter.ADX2)
                        continue;
                    Ui.Click(panel.Controls["m_btnCnacel"]);
                    Assert.True(form.Controls.Contains(form.MainScreen));
                }
                panel = Assert.IsType<CustomControl.Exporters.ExporterADX2>(screen.Controls[0]);
                Ui.Choosing(() => Ui.Click(panel.Controls["m_btnProject"]), project);
                Ui.Click(panel.Controls["m_btnCnacel"]);
                Assert.True(form.Controls.Contains(form.MainScreen));
                Assert.Equal(new[] { project }, Directory.GetFileSystemEntries(dir));

                Ui.Press(form, Keys.G | Keys.Control);
                Control objectCreated = panel.Controls["m_lbxObjCreated"];
                Assert.True(ShowsItem(objectCreated));
                Ui.Click(objectCreated.Controls.Cast<Control>().First(c => c.Text == ">"));
                Assert.True(ShowsItem(objectCreated));
                Ui.Click(panel.Controls["m_btnOK"]);
                Assert.True(form.Controls.Contains(form.MainScreen));

                Program.Settings.DefaultExporter = Settings.Exporter.Wwise;
                Ui.Press(form, Keys.G | Keys.Control);
                panel = screen.Controls[0];
                Ui.Choosing(() => Ui.Click(panel.Controls["m_btnProjectPath"]), wwise);
                Ui.Click(panel.Controls["m_btnOK"]);
                Assert.True(form.Controls.Contains(form.MainScreen));
                Program.Settings = new Settings();
                form.Close();
            });

            Assert.Equal(new[] { "Character_Bumper_01.wav", "Character_Bumper_02.wav" }, Directory.GetFiles(Path.Combine(dir, "Materials")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(2, System.Xml.Linq.XDocument.Load(Path.Combine(dir, "CueSheets", "CueSheet_0.xml")).Root.Elements("Cue").Count());
            string wwiseDir = Path.GetDirectoryName(wwise);
            Assert.Equal(new[] { "Character_Bumper_01.wav", "Character_Bumper_02.wav" }, Directory.GetFiles(Path.Combine(wwiseDir, "Originals", "SFX")).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(2, System.Xml.Linq.XDocument.Load(Path.Combine(wwiseDir, "Actor-Mixer Hierarchy", "sample work unit.wwu")).Descendants("Sound").Count());
        }

        /// <summary>An FMOD Studio project with the given audio bin folders.</summary>
        static string FmodProject(params string[] folders)
        {
            string dir = Ui.TempDir(), metadata = Path.Combine(dir, "Metadata", "AudioFolder");
            Directory.CreateDirectory(metadata);
            File.WriteAllText(Path.Combine(metadata, "folders.xml"), "<objects>" + string.Concat(folders.Select(f =>
                "<object class=\"AudioFolder\" id=\"{" + Guid.NewGuid() + "}\"><property name=\"name\"><value>" + f + "</value></property></object>")) + "</objects>");
            File.WriteAllText(Path.Combine(dir, "P.fspro"), "<project/>");
            return Path.Combine(dir, "P.fspro");
        }

        /// <summary>
        /// The exporters' own controls: a radio group built with a checked box reports that box;
        /// FMOD's audio bin folder selector shows each chosen project's folders from the first,
        /// also when it stood past the end of the new project's list.
        /// </summary>
        [Fact]
        public void ExporterControlsReportWhatTheyShow()
        {
            string three = FmodProject("a", "b"), two = FmodProject("c");
            Ui.Run(() =>
            {
                var boxes = new[] { new RadioButton { Name = "first" }, new RadioButton { Name = "second", Checked = true, TabIndex = 1 } };
                var group = new RetroRadioButton(() => { }, boxes.ToList(), "group", true);
                Assert.True(group.HasChecked);
                Assert.Equal("second", group.CheckedButtonName);

                MainForm form = WithSound();
                Program.Settings.DefaultExporter = Settings.Exporter.FMOD;
                Ui.Press(form, Keys.G | Keys.Control);
                Control panel = Ui.Get<Control>(form, "m_exporterScreen").Controls[0];
                var folders = (RetroSelector)panel.Controls["m_lbxAudioBinFolder"];
                Ui.Choosing(() => Ui.Click(panel.Controls["m_btnProjectPath"]), three);
                Ui.Click(folders.Controls.Cast<Control>().First(c => c.Text == "<"));
                Assert.Equal("b", folders.SelectedItem);
                Ui.Choosing(() => Ui.Click(panel.Controls["m_btnProjectPath"]), two);
                Assert.Equal("/", folders.SelectedItem);
                Ui.Click(panel.Controls["m_btnCnacel"]);
                Program.Settings = new Settings();
                form.Close();
            });
        }

        /// <summary>
        /// Ctrl+E: no editor and a missing editor show their dialogs; an editor is started with
        /// a rendered temporary .wav.
        /// </summary>
        [Fact]
        public void AudioEditorGetsARenderedWav()
        {
            string dir = Ui.TempDir(), log = Path.Combine(dir, "args");
            string editor = Ui.Script(Path.Combine(dir, "editor"), log);
            Ui.Run(() =>
            {
                MainForm form = WithSound();
                Program.Settings.SampleEditor = "";
                var shown = Ui.Answering(() => Ui.Press(form, Keys.E | Keys.Control));
                Program.Settings.SampleEditor = Path.Combine(dir, "missing");
                shown.AddRange(Ui.Answering(() => Ui.Press(form, Keys.E | Keys.Control)));
                Assert.Equal(2, shown.Count);
                Assert.Contains(RetroStrings.ExportTool_Error_Unselected, shown[0]);
                Assert.Contains(RetroStrings.ExportTool_Error_NotFind, shown[1]);

                Program.Settings.SampleEditor = editor;
                Ui.Press(form, Keys.E | Keys.Control);
                Program.Settings = new Settings();
                form.Close();
            });

            string wav = Assert.Single(Ui.Lines(log));
            Assert.Equal("Character_Bumper.wav", Path.GetFileName(wav));
            Assert.True(ReadAudio(wav).Item2 > 0.1f);
        }

        /// <summary>
        /// WaveFile reads back what it writes, mixes a stereo file down to mono, reads it again,
        /// writes a block of it as a mono file of that block, and reads 32-bit float data as floats.
        /// </summary>
        [Fact]
        public void WaveFileReadsWhatItWritesAndFloatFiles()
        {
            string dir = Ui.TempDir(), stereo = Path.Combine(dir, "stereo.wav"), mono = Path.Combine(dir, "mono.wav"), floats = Path.Combine(dir, "float.wav");
            Assert.Equal(WaveFile.Result.Success, new WaveFile(new float[] { 1f, 0.5f, -0.5f, 0f }, 8000, 2).Write(stereo, 32));
            WaveFile wave = new WaveFile(stereo);
            Assert.Equal(WaveFile.Result.Success, wave.ReadAll());
            Assert.Equal(new[] { 0.75f, -0.25f }, wave.Data.Select(v => (float)Math.Round(v, 4)));
            Assert.Equal(WaveFile.Result.Success, wave.ReadData());
            Assert.Equal(WaveFile.Result.Success, wave.ReadData(1, 1));
            Assert.Equal(WaveFile.Result.Success, wave.Write(mono, 16));
            SF_INFO info = new SF_INFO();
            sf_close(sf_open(mono, 0x10, ref info));
            Assert.Equal(new[] { 1L, 1L }, new[] { info.channels, info.frames });

            using (BinaryWriter writer = new BinaryWriter(File.Create(floats)))
            {
                writer.Write("RIFF".ToCharArray()); writer.Write(40u); writer.Write("WAVEfmt ".ToCharArray()); writer.Write(16u);
                writer.Write((ushort)3); writer.Write((ushort)1); writer.Write(8000u); writer.Write(32000u); writer.Write((ushort)4); writer.Write((ushort)32);
                writer.Write("data".ToCharArray()); writer.Write(4u); writer.Write(-0.25f);
            }
            wave = new WaveFile(floats);
            Assert.Equal(WaveFile.Result.Success, wave.ReadAll());
            Assert.Equal(new[] { -0.25f }, wave.Data);
        }
    }
}

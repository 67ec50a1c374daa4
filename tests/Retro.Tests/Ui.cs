using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Retro.Tests
{
    /// <summary>
    /// Drives the program's own forms from the tests: runs a body on an STA thread, answers the
    /// modal dialogs that open meanwhile, and reaches the form's private members.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Run(Action body)
        {
            Run(() => { body(); return 0; });
        }

        /// <summary>
        /// Every body runs on one STA thread, as the program's forms all live on its one UI
        /// thread (Mono's synchronization context marshals to the thread that first made it).
        /// </summary>
        static readonly System.Collections.Concurrent.BlockingCollection<Action> s_work = StartUiThread();

        static System.Collections.Concurrent.BlockingCollection<Action> StartUiThread()
        {
            var work = new System.Collections.Concurrent.BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                // As under Application.Run, so that workers report back on this thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            return work;
        }

        public static T Run<T>(Func<T> body)
        {
            Exception error = null;
            T result = default(T);
            var done = new ManualResetEventSlim();
            s_work.Add(() =>
            {
                try { result = body(); } catch (Exception e) { error = e; }
                done.Set();
            });
            if (!done.Wait(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("the UI thread did not finish");
            if (error != null)
                throw new Exception(error.Message, error);
            return result;
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        /// <summary>
        /// Runs body while a timer answers each modal form that opens with the next answer (OK
        /// once they run out). Returns the text shown in each answered form, in order.
        /// </summary>
        public static List<string> Answering(Action body, params DialogResult[] answers)
        {
            var shown = new List<string>();
            var queue = new Queue<DialogResult>(answers);
            WhileTicking(body, form =>
            {
                if (form.DialogResult != DialogResult.None)
                    return;
                shown.Add(form.Text + ": " + string.Join(" ", AllTexts(form)));
                form.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
            });
            return shown;
        }

        /// <summary>
        /// Runs body while a timer answers each file dialog that opens (Mono's own dialog form) by
        /// typing path into its file name box and pressing its Save or Open button.
        /// </summary>
        public static void Choosing(Action body, string path)
        {
            WhileTicking(body, form =>
            {
                var controls = form.Controls.Cast<Control>();
                Button accept = controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                if (accept == null)
                    return;
                controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                accept.PerformClick();
            });
        }

        /// <summary>Runs body while a timer hands every visible modal form to answer.</summary>
        static void WhileTicking(Action body, Action<Form> answer)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.Modal && form.Visible)
                        answer(form);
                }
            };
            timer.Start();
            try { body(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        static IEnumerable<string> AllTexts(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text))
                    yield return child.Text;
                foreach (string text in AllTexts(child))
                    yield return text;
            }
        }

        /// <summary>A form closed by an earlier test has disposed the shared fonts.</summary>
        public static void ReloadFonts()
        {
            Helper.RetroHelper.s_Fonts = (System.Drawing.Text.PrivateFontCollection)typeof(Helper.RetroHelper).GetMethod("GetFontCollection", Any).Invoke(null, null);
        }

        /// <summary>
        /// Shows the main form, and right after its own Load handler runs the lines of
        /// MainForm.m_startUpScreen_StartUpCompleted that follow the licence check, so the
        /// start-up screen is gone before Shown would start its animation. The check itself is
        /// not passed: the tests start from the state that follows it.
        /// </summary>
        public static MainForm PastLicence(params string[] commandLine)
        {
            ReloadFonts();

            // Set up by Program.Main before the main form, as there.
            Program.BannerManager.Init("http://vendor.example/banners/DSPRetroBanner.png", "http://vendor.example/banners/DSPRetroBanner.txt", "Resources.SplashScreen.DefaultBanner.png", "http://vendor.example/?page_id=28");

            var form = new MainForm(commandLine);
            form.Load += (sender, e) =>
            {
                form.Controls.Remove(Get<Control>(form, "m_startUpScreen"));
                form.Controls.Add(form.MainScreen);
                Get<Managing.KeyboardManager>(form, "m_keyboardManager").RegisterEvents(Helper.RetroHelper.ScreenKind.MainScreen, form);
                Get<Control>(form, "m_powerSwitch").Enabled = true;
                Get<Control>(form, "m_tsugiButton").Enabled = true;
                Get<Managing.ConsoleManager>(form, "m_consoleManager").ButtonActivation(Managing.ConsoleManager.ActivationTiming.FromStartUpToMain);
                string startUpPatchPath = Get<string>(form, "m_startUpPatchPath");
                if (startUpPatchPath != string.Empty)
                    Call(form, "LoadPatch", startUpPatchPath);
                Call(form, "DrawForm");
                Get<Control>(form, "m_startUpScreen").Dispose();
                Call(form, "LoggingHelper");
            };
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "retro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Writes an executable script that appends its arguments to log, one a line.</summary>
        public static string Script(string path, string log)
        {
            File.WriteAllText(path, "#!/bin/sh\nprintf '%s\\n' \"$@\" >> '" + log + "'\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }

        /// <summary>The lines that started processes write to a log, once there are count.</summary>
        public static string[] Lines(string log, int count = 1)
        {
            for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < count); i++)
                Thread.Sleep(100);
            return File.ReadAllLines(log);
        }

        /// <summary>Clicks a button or any control as its Click event does.</summary>
        public static void Click(Control control)
        {
            Call(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>Moves the mouse to a point of the control and clicks it there.</summary>
        public static void Click(Control control, int x, int y)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            Call(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
            Call(control, "OnMouseDown", e);
            // In the order Windows Forms raises them.
            Call(control, "OnMouseClick", e);
            Call(control, "OnMouseUp", e);
        }

        /// <summary>Presses and releases a key on the form, as the keyboard does.</summary>
        public static void Press(Form form, Keys keys)
        {
            Call(form, "OnKeyDown", new KeyEventArgs(keys));
            Call(form, "OnKeyUp", new KeyEventArgs(keys));
            // Then the modifiers are let go, which clears the form's Ctrl and Shift flags.
            if ((keys & Keys.Modifiers) != Keys.None)
                Call(form, "OnKeyUp", new KeyEventArgs(Keys.ControlKey));
        }
    }
}

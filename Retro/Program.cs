using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;

using Retro.Data;
using Retro.Managing;
using Retro.Helper;
using Retro.GUI;
using System.Drawing;
using Microsoft.VisualBasic.ApplicationServices;
using tsugiSynth;

namespace Retro
{
    static class Program
    {

        public static Engine Engine = new Engine();
        public static Settings Settings = new Settings();

        public static string ApplicationName = "DSP Retro";
        public static int ApplicationId = 8214584;
        /// <summary>
        /// Each version part is cast to byte without a check, so a build number of 300 arrives as
        /// 44.
        /// </summary>
        public static Licensing Licensing = new Licensing(ApplicationId, (byte)Assembly.GetEntryAssembly().GetName().Version.Major, (byte)Assembly.GetEntryAssembly().GetName().Version.Minor, (byte)Assembly.GetEntryAssembly().GetName().Version.Build, (byte)Assembly.GetEntryAssembly().GetName().Version.Revision);
        public static RetroLogger Logger = new RetroLogger();
        public static BannerManager BannerManager = new BannerManager();
        /// <summary>
        /// Kept in a static field so the owned mutex lives as long as the process.
        /// </summary>
        private static Mutex _mutex;
        private class DSPRetroApp : WindowsFormsApplicationBase
        {
            protected override void OnCreateSplashScreen()
            {
                SplashScreen = new SplashScreenForm();
            }   
            /// <summary>
            /// Runs while the splash is up. The progress shown goes 33, 66, 100 with three
            /// operations, or 0, 33, 66 in design mode.
            /// </summary>
            protected override void OnCreateMainForm()
            {
                ProgressTracker tracker = new ProgressTracker();
                tracker.NumOperations = 3;
                if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                {
                    tracker.CurOperation++;
                }
                SetProgress((int)tracker.Percent);
                // The result is ignored. A failed or offline fetch leaves the blacklist empty, and
                // validation still runs.
                Licensing.GetBlackListedLicenses();
                Program.BannerManager.GetNextBanner();
                tracker.CurOperation++;
                SetProgress((int)tracker.Percent);
                tracker.CurOperation++;
                SetProgress((int)tracker.Percent);

                // Built last, after the blacklist and the banner have been fetched.
                MainForm = new MainForm(Environment.GetCommandLineArgs());
            }

            private void SetProgress(int percent)
            {
                if (SplashScreen == null)
                    return;

                ((SplashScreenForm)SplashScreen).SetProgressInternal(percent);
            }
        }
        /// <summary>
        /// Helper class for detecting wether an Internet connection is available.
        /// </summary>
        public static class InternetOS
        {
            /// <summary>
            /// WinINet only reports whether some connection exists, not whether a given server
            /// answers.
            /// </summary>
            [DllImport("wininet.dll")]
            private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);


            /// <summary>
            /// Gets if the device is connected to the web or not.
            /// </summary>
            /// <returns>True if device is connected to the web, else false.</returns>
            public static bool IsConnectedToInternet()
            {
                int desc;
                return InternetGetConnectedState(out desc, 0);
            }
        }

        /// <summary>
        /// OpenExisting throws when no mutex of that name exists. The copy that then creates the
        /// mutex is the first and owns it; one that finds it made meanwhile by another is not.
        /// </summary>
        private static bool IsSingleInstance()
        {
            try { Mutex.OpenExisting("DSPRetro"); }
            catch { bool created; _mutex = new Mutex(true, "DSPRetro", out created); return created; }
            return false;
        }
        public static Point FormLocation;
        [STAThread]
        static void Main()
        {
            if (IsSingleInstance() == false)
            {
                MessageBox.Show(RetroStrings.SingleInstanceErrorText, RetroStrings.SingleInstanceErrorCaption);
                // Ends this second copy before logging or any UI setup.
                Process.GetCurrentProcess().Kill();
            }
            Logger.AddLogString(RetroLogger.LogKind.Infomation, "----- DSP Retro started -----");
            PatchInfo.Initialize();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            BannerManager.Init("http://vendor.example/banners/DSPRetroBanner.png", "http://vendor.example/banners/DSPRetroBanner.txt", "Resources.SplashScreen.DefaultBanner.png", "http://vendor.example/?page_id=28");

            // Registered after the banner setup, so exceptions thrown earlier in Main do not reach
            // these handlers.
            AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(ProcessAppException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ProcessThrException);

            DSPRetroApp app = new DSPRetroApp();
            // In milliseconds. The splash stays at least this long even if the main form is ready
            // sooner.
            app.MinimumSplashScreenDisplayTime = 1700;
            app.Run(Environment.GetCommandLineArgs());
            // Runs only after the message loop of app.Run has ended.
            BannerManager.Close();
        }
        
        static void ProcessAppException(object sender, System.UnhandledExceptionEventArgs e)
        {
        }
        static void ProcessThrException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Only FileNotFoundException gets a message, followed by exit code 0. Any other is
            // written to the log.
            if (e.Exception is FileNotFoundException) {
                MessageBox.Show("Missing files, could not start program. Error code: 100.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(0);
            }
            Logger.AddLogString(RetroLogger.LogKind.Debug, e.Exception.ToString());
        }
        #region Progress
        /// <summary>
        /// Represents a usable class that is called every iteration when the progress has changed.
        /// </summary>
        /// <param name="percent">An integer between 0 and 100 to indicate what percentage through the Task this context is at.</param>
        /// <param name="taskDescriptor">An optional string indicating what task is being done.</param>
        public delegate bool Progress(uint percent, string taskDescriptor);
        /// <summary>
        /// Help represent a progressing calculation.
        /// </summary>
        public class ProgressTracker
        {
            private uint m_lastPercent;
            /// <summary>
            /// The total number of operations.
            /// This amount should fall into the N-(N+1) operation/complete.
            /// </summary>
            public uint NumOperations;
            /// <summary>
            /// The current amounts of operations completed.
            /// Hoping to have this same as NumOperations by the end.
            /// </summary>
            public uint CurOperation; //Hoping that this gets the same as numOperations by the end.
            /// <summary>
            /// Gets the percent complete. If Complete completed will be returned. 
            /// If NumOperations is 0, returns 0.
            /// </summary>
            public uint Percent
            {
                get
                {
                    // Checked before the zero test, so NumOperations = CurOperation = 0 returns
                    // 100.
                    if (NumOperations == CurOperation) return 100;
                    if (NumOperations == 0) return 0;
                    // Integer division rounds down, e.g. 2 of 3 gives 66. Nothing caps
                    // CurOperation here, so 4 of 3 gives 133.
                    return (CurOperation * 100) / NumOperations;
                }
            }
            /// <summary>
            /// Increments the CurOperation and fires the class if progress was made.
            /// </summary>
            /// <param name="progressUpdate"></param>
            /// <param name="wasCancelled"></param>
            public void IncrementAndFire(Progress progressUpdate, out bool wasCancelled)
            {
                wasCancelled = false;
                CurOperation++;
                if (progressUpdate != null)
                {
                    uint newPercent = Percent;
                    // m_lastPercent starts at 0, so a step that still rounds to 0 (1 of 200) fires
                    // nothing.
                    if (newPercent > m_lastPercent)
                    {
                        wasCancelled = progressUpdate(newPercent, "");
                        m_lastPercent = newPercent;
                    }
                }
            }
            /// <summary>
            /// Increments by custom amount the CurOperation and fires the class if progress was made.
            /// </summary>
            /// <param name="progressUpdate"></param>
            /// <param name="increment"></param>
            /// <param name="wasCancelled"></param>
            public void IncrementByAmountAndFire(Progress progressUpdate, uint increment, out bool wasCancelled)
            {
                wasCancelled = false;
                CurOperation += increment;
                // Clamped so this path never reports above 100.
                if (CurOperation > NumOperations)
                    CurOperation = NumOperations;
                if (progressUpdate != null)
                {
                    uint newPercent = Percent;
                    if (newPercent > m_lastPercent)
                    {
                        wasCancelled = progressUpdate(newPercent, "");
                        m_lastPercent = newPercent;
                    }
                }
            }
            /// <summary>
            /// Marks the CurOperation as NumOperations, and fires the isntance if progress was made.
            /// </summary>
            /// <param name="progressUpdate"></param>
            public void CompleteAndFire(Progress progressUpdate)
            {
                CurOperation = NumOperations;
                if (progressUpdate != null)
                {
                    uint newPercent = Percent;
                    if (newPercent > m_lastPercent)
                    {
                        progressUpdate(newPercent, "");
                        m_lastPercent = newPercent;
                    }
                }
            }
        }
        #endregion
    }
}

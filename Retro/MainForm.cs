/*
 * Implements the application's single borderless window, whose whole appearance is composed each
 * frame into one off-screen bitmap and handed to Windows as a per-pixel-alpha layered window.
 * Screens (start-up, main, settings, exporter, credit, turn-off) are swapped by removing one from
 * Controls and adding another at the shared origin S_ScreenLocation, and each swap re-registers
 * keyboard handlers and button states for the screen now shown. Keys and system-menu buttons reach
 * the private handlers tagged with RetroKeyboardEvent and RetroSystemMenuEvent. Those handlers
 * drive the synth manager to play, render, save and load patches, export WAV files and start
 * external tools. Start-up runs in this order: the constructor, then Load, which builds the
 * managers and screens, then Shown, which starts the splash, then the splash's completion, which
 * checks the licence and brings up the main screen.
 */
#region using

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;


using Retro.Data;
using Retro.Data.CustomAttribute;
using Retro.Forms;
using Retro.GUI;
using Retro.GUI.Helper;
using Retro.Helper;
using Retro.CustomControl;
using Retro.CustomControl.Screens;
using Retro.Managing;


using tsugiAudioExporter;


using System.Xml;


using System.Reflection;
using System.Diagnostics;
using System.Runtime.CompilerServices;


using cylerelLicensing;


#endregion


namespace Retro
{
    /// <summary>
    /// このアプリケーションのメインフォームです。
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>全ての画面に透明画像を貼り付けるための始点座標情報</summary>
        public static Point S_ScreenLocation;


        /// <summary>フォームの透明部分を貼り付けるフォーム用です。</summary>
        private Bitmap m_formBitmap = null;
        /// <summary>フォームの透明部分を貼り付けるフォーム用です。</summary>
        private Graphics m_formBitmapGraphics = null;
        /// <summary>スキン内でユーザーがコンソールを動かす時、その最終ポインタを取得。</summary>
        private Point m_formLastPoint;


        /// <summary>ボタンイベント用マネージャークラス</summary>
        private ConsoleManager m_consoleManager;
        /// <summary>DSPの動作用マネージャークラス</summary>
        private RetroSynthManager m_retroSynthManager;
        /// <summary>キーボードイベント用マネージャークラス</summary>
        private KeyboardManager m_keyboardManager;
        /// <summary>スキン管理用クラス</summary>
        private SkinManager m_skinManager;


        /// <summary>起動画面</summary>
        private StartUpScreen m_startUpScreen;
        /// <summary>メイン画面</summary>
        private MainScreen m_mainScreen;
        /// <summary>設定画面</summary>
        private SettingScreen m_settingScreen;
        /// <summary>エクスポート画面</summary>
        private ExporterScreen m_exporterScreen;
        /// <summary>クレジット画面</summary>
        private CreditScreen m_creditScreen;
        /// <summary>パワースイッチコントロール</summary>
        private RetroPowerSwitch m_powerSwitch;
        /// <summary>tsugigボタンコントロール</summary>
        private RetroTsugiButton m_tsugiButton;
        /// <summary>ボリュームコントロール</summary>
        private RetroVolumeWheel m_volumeWheel;

        /// <summary>
        /// Returns the main screen built in MainForm_Load, so it reads null until Load has run.
        /// </summary>
        public MainScreen MainScreen
        {
            get { return m_mainScreen; }
        }

        /// <summary>
        /// The parameters of window. Extended style to layered window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Only the extended style is altered. Every other window parameter stays as
                // Windows Forms computes it.
                CreateParams cp = base.CreateParams;
                // Adds WS_EX_LAYERED to the extended style. UpdateLayeredWindow in SetBits only
                // works on a layered window, so without this flag the skin is never shown.
                cp.ExStyle = (cp.ExStyle | 0x80000);
                return cp;
            }
        }






        #region ------------------------- サンプル共有状況 for 設定画面 -------------------------



        /// <summary>一時的に記憶するオーディオフォルダパス（設定画面と連携）</summary>
        private string m_lastSavedAudioFolder = string.Empty;

        /// <summary>一時的に記憶するサウンドフォルダパス（設定画面と連携）</summary>
        private string m_lastSavedSoundFolder = string.Empty;
        /// <summary>一時的に記憶する直近のサウンドフォルダパス（保存時と連動）</summary>
        private string m_lastOpenSoundFolder = string.Empty;


        /// <summary> 起動時に読み込むパッチファイルパス. スタートアップパフォーマンスの向上のため </summary>
        private string m_startUpPatchPath = string.Empty;


        #endregion




        #region ------------------------- コンストラクタ・デストラクタ -------------------------



        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm(string[] commandLineArg)
        {
            // Designer setup runs first, before the paint styles and mouse handlers below are
            // added.
            this.InitializeComponent();

            // All painting goes through DrawForm and UpdateLayeredWindow. These styles stop
            // Windows Forms from painting the background itself.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Runs before Load, which places every screen at S_ScreenLocation.
            SetBackgroundLocation();

            //マウスイベントを別途取得（イベントでの文字列活性判断用）
            base.MouseEnter += MainForm_MouseEnter;
            // Both handlers only set a flag on m_consoleManager, an object that MainForm_Load
            // creates.
            base.MouseLeave += MainForm_MouseLeave;

            // Only a path containing ".dspRetro" is kept, and the last such argument wins. It is
            // loaded once the splash screen finishes, not here.
            foreach (string arg in commandLineArg)
            {
                // String.Contains is ordinal and case-sensitive, so "a.DSPRETRO" is skipped while
                // "x.dspRetro.bak" is kept.
                if (arg.Contains(".dspRetro"))
                {
                    m_startUpPatchPath = arg;
                }
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MainForm()
        {
        }



        #endregion




        #region ------------------------- 描画全般 -------------------------



        /// <summary>
        /// フォームのビットマップ情報を初期化。
        /// </summary>
        /// <param name="consoleSize">コンソールのサイズ</param>
        private void FormBitmapInitialize(Size consoleSize)
        {
            // Size is set first so that Width and Height, read when the bitmap is created below,
            // already match the requested console size.
            this.Size = consoleSize;

            // The bitmap of the previous skin is released before the new one replaces it.
            if (m_formBitmap != null)
            {
                // The Graphics is disposed before the Bitmap it draws on.
                m_formBitmapGraphics.Dispose();
                m_formBitmap.Dispose();
            }
            // DrawForm paints every frame into this bitmap through m_formBitmapGraphics, which
            // must stay paired with it.
            m_formBitmap = new Bitmap(this.Width, this.Height);
            m_formBitmapGraphics = Graphics.FromImage(m_formBitmap);
            m_formBitmapGraphics.SmoothingMode = SmoothingMode.HighQuality;
            // Transparent pixels end up as fully see-through parts of the layered window wherever
            // nothing is drawn.
            m_formBitmapGraphics.Clear(Color.Transparent);
        }




        /// <summary>
        /// ビットマップにスキン画像を流し込む。
        /// </summary>
        /// <param name="bitmap">貼り付けるビットマップデータ</param>
        private void SetBits(Bitmap bitmap)
        {
            // アルファチャンネル付きの32ビットビットマップか
            if (!Bitmap.IsCanonicalPixelFormat(bitmap.PixelFormat) || !Bitmap.IsAlphaPixelFormat(bitmap.PixelFormat))
            {
                // The format is checked before any GDI handle is taken, so a throw here leaves
                // nothing to free.
                throw new ApplicationException("The picture must be a 32bit picture with alpha channel");
            }

            // Receives the object that SelectObject pushes out of the memory DC. The finally block
            // puts it back.
            IntPtr oldBits = IntPtr.Zero;
            // Screen DC and memory DC are taken outside the try, so the finally block can always
            // release them.
            IntPtr screenDC = Win32API.GetDC(IntPtr.Zero);
            // Stays zero if GetHbitmap throws, and the finally block uses that to skip restoring
            // and deleting.
            IntPtr handleBitmap = IntPtr.Zero;
            // The memory DC serves as the source surface that UpdateLayeredWindow copies the
            // bitmap from.
            IntPtr memoryDC = Win32API.CreateCompatibleDC(screenDC); ;
            try
            {
                // The destination is the form's current screen position, so each update keeps the
                // window where the form says it is.
                Win32API.Win32_Point topLoc = new Win32API.Win32_Point(Left, Top);
                // The layered window takes the size of the bitmap passed in.
                Win32API.Win32_Size bitMapSize = new Win32API.Win32_Size(bitmap.Width, bitmap.Height);
                Win32API.Win32_BLENDFUNCTION blendFunc = new Win32API.Win32_BLENDFUNCTION();
                // Source offset (0, 0) means the whole bitmap is used from its top-left corner.
                Win32API.Win32_Point srcLoc = new Win32API.Win32_Point(0, 0);


                // The transparent background colour keeps the alpha channel in the HBITMAP, which
                // ULW_ALPHA then uses per pixel.
                handleBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                // SelectObject returns the previously selected object, kept in oldBits for the
                // restore.
                oldBits = Win32API.SelectObject(memoryDC, handleBitmap);


                blendFunc.BlendOp = Win32API.AC_SRC_OVER;
                // 255 leaves opacity entirely to the per-pixel alpha of the bitmap.
                blendFunc.SourceConstantAlpha = 255; //0 - 255
                // AC_SRC_ALPHA tells the blend to use the alpha channel stored in each source
                // pixel.
                blendFunc.AlphaFormat = Win32API.AC_SRC_ALPHA;
                blendFunc.BlendFlags = Win32API.AC_SRC_OVER;


                // With ULW_ALPHA the blend function drives compositing, and the colour-key
                // argument, given as 0, is not used.
                Win32API.UpdateLayeredWindow(Handle, screenDC, ref topLoc, ref bitMapSize, memoryDC, ref srcLoc, 0, ref blendFunc, Win32API.ULW_ALPHA);

            }
            finally
            {
                if (handleBitmap != IntPtr.Zero)
                {
                    // The original object goes back into the memory DC before the bitmap is
                    // deleted, because a GDI bitmap still selected into a DC is not released. The
                    // screen DC and memory DC are freed on every path, including when
                    // UpdateLayeredWindow fails.
                    Win32API.SelectObject(memoryDC, oldBits);
                    Win32API.DeleteObject(handleBitmap);
                }
                // A DC obtained with GetDC on a zero handle belongs to the whole screen and is
                // returned with ReleaseDC. The DC from CreateCompatibleDC is freed with DeleteDC
                // instead.
                Win32API.ReleaseDC(IntPtr.Zero, screenDC);
                Win32API.DeleteDC(memoryDC);
            }
        }
        /// <summary>
        /// 描画手続き
        /// </summary>
        private void DrawForm()
        {
            // If any drawing object has already been disposed, the empty catch below drops the
            // frame without an error.
            try
            {
                // Draw order matters. First the skin is cleared and redrawn, then the system menu
                // buttons, then each custom control. Tips come last so they sit on top. The
                // finished bitmap is then pushed to the layered window in one call.
                m_formBitmapGraphics.Clear(Color.Transparent);
                // The skin image is drawn at its natural size from the bitmap's top-left corner.
                m_formBitmapGraphics.DrawImage(m_skinManager.CurrentSkinImage, new Rectangle(Point.Empty, m_skinManager.CurrentSkinImage.Size));

                // System menu buttons are drawn after the skin, so they sit on top of it.
                m_consoleManager.DrawSystemMenuButtons(m_formBitmapGraphics);

                // Controls are visited in collection order. Only those implementing
                // IRetroCustomControl paint, and they paint into the shared bitmap, not onto their
                // own surfaces.
                foreach (Control control in this.Controls)
                {
                    IRetroCustomControl retroControl = control as IRetroCustomControl;
                    if (retroControl != null)
                    {
                        retroControl.DrawingByGraphics(m_formBitmapGraphics);
                    }
                }
                // TIPSは前面に描画.
                m_consoleManager.DrawTips(m_formBitmapGraphics, Size);

                // The frame reaches the screen only through this call. Drawing into m_formBitmap
                // alone changes nothing visible.
                this.SetBits(m_formBitmap);
            }
            catch (ObjectDisposedException)
            {
            }
        }




        /// <summary>
        /// スキン内の透明部分の座標を算出を設定。
        /// </summary>
        private static void SetBackgroundLocation()
        {
            // typeof(MainForm) supplies the assembly searched below and the namespace that the
            // Bitmap constructor prefixes.
            Type type = typeof(MainForm);
            string[] strs = type.Assembly.GetManifestResourceNames();

            foreach (string str in strs)
            {
                // The first resource name containing this text is used, and the break stops the
                // search there.
                if (str.Contains(@"DrawPoint.Background.png"))
                {
                    // The Bitmap(Type, name) constructor prefixes the type's namespace "Retro"
                    // itself, so the namespace is stripped from the manifest name to avoid
                    // doubling it. The size of this image is used as the origin point of every
                    // screen. If no such resource exists, S_ScreenLocation stays at (0, 0).
                    Bitmap bp = new Bitmap(type, str.Replace("Retro.", ""));
                    S_ScreenLocation = RetroHelper.SizeToPoint(bp.Size);
                    break;
                }
            }
        }





        #endregion






        #region ------------------------- メインフォームの全般操作系処理 -------------------------



        /// <summary>
        /// パッチデータをマネージャに通知してスレッドを起動する。
        /// </summary>
        private void Play()
        {
            // マネージャからパッチ起動
            SetMetaParametersFromMainScreen();
            // Slider values are pushed first, so the note that KeyOn starts uses the current
            // settings. The previous sound is stopped before the new note begins, so repeated
            // presses do not layer.
            m_retroSynthManager.StopPreviousPatch();
            // The note starts at the wheel's current volume. Later wheel turns reach the synth
            // through ChangeVolume.
            m_retroSynthManager.KeyOn(m_volumeWheel.Volume);
            m_mainScreen.StartAnime();
        }


        /// <summary>
        /// ターンオフの動作アニメーション開始処理
        /// </summary>
        private void StartTurnOffAnimation()
        {
            // マネージャからパッチ解除
            m_retroSynthManager.ReleasePatch();


            TurnOffScreen turnOff = null;
            Control removeControl = null;


            foreach (Control control in this.Controls)
            {
                IRetroScreen retroScreen = control as IRetroScreen;
                if (retroScreen != null)
                {
                    // The first screen found is replaced by a turn-off animation of its current
                    // image. The form closes when that animation reports completion.
                    turnOff = new TurnOffScreen(DrawForm, retroScreen.GetScreenImage());
                    // The animation is placed at the common origin, so it covers the same area as
                    // the screen it replaces.
                    turnOff.Location = S_ScreenLocation;
                    turnOff.TurnOffCompleted += turnOff_TurnOffCompleted;
                    removeControl = control;
                    break;
                }
            }


            // The screen leaves Controls and the animation joins it, so DrawForm now paints the
            // animation in the screen's place.
            this.Controls.Remove(removeControl);
            this.Controls.Add(turnOff);
            // When the animation raises TurnOffCompleted, turnOff_TurnOffCompleted closes the
            // form.
            turnOff.StartAnime();
        }




        /// <summary>
        /// ロガークラスに対し、DLLの情報を追記するヘルパーメソッド
        /// </summary>
        private void LoggingHelper()
        {
            // Only assemblies whose names match these patterns are added to the log.
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // The first test compares the whole assembly name. The others are case-sensitive
                // substring tests, so one assembly is logged at most once even if several patterns
                // match.
                if (asm.GetName().Name == "DSP Retro")
                {
                    Program.Logger.AddLogTextForDLL(asm);
                }
                else if (asm.GetName().Name.Contains("tsugi"))
                {
                    Program.Logger.AddLogTextForDLL(asm);
                }
                else if (asm.GetName().Name.Contains("interop"))
                {
                    Program.Logger.AddLogTextForDLL(asm);
                }
                else if (asm.GetName().Name.Contains("DLC_"))
                {
                    Program.Logger.AddLogTextForDLL(asm);
                }
                else if (asm.GetName().Name.Contains("Synth"))
                {
                    Program.Logger.AddLogTextForDLL(asm);
                }
            }
        }


        #endregion




        #region ------------------------- メインスクリーン通知系イベントハンドラ -------------------------






        private void m_animationManager_StartAnimetionNotificationEvent()
        {

        }
        private void m_animationManager_CompleteAnimationNotificationEvent()
        {

        }


        /// <summary>
        /// Raised by the main screen when a category is picked.
        /// </summary>
        private void m_categoryDataManager_SelectedCategoryEvent(string selectCategoryName)
        {
            m_retroSynthManager.StopPreviousPatch();
            // A category change leaves no sound selected, so the current patch is released instead
            // of just stopped.
            m_retroSynthManager.ReleasePatch();
            // The screen animation is stopped as well, so the display matches the silence.
            m_mainScreen.StopAnimation();
            // Console buttons switch to the state for a chosen category with no sound yet.
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.SelectedCategory);
        }
        private void m_categoryDataManager_SelectedSoundEvent(string selectName)
        {

            // The order is: stop the old patch and animation, start the patch for the new sound,
            // then rebuild the sliders from that patch's meta parameters. AddSliders receives true
            // here, whereas LoadPatch passes true only when the loaded sound differs from the one
            // selected before.
            m_retroSynthManager.StopPreviousPatch();
            m_mainScreen.StopAnimation();

            // マネージャに登録
            m_retroSynthManager.StartPatch(m_mainScreen.GetSoundPatchData());

            // マネージャのパッチからスライダーを再構築
            m_mainScreen.AddSliders(m_retroSynthManager.NumOfMetaParameter, m_retroSynthManager.MetaParameters, true);

            // Buttons then switch to the state for a selected sound, the same state LoadPatch sets
            // after a successful load.
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.SelectedSound);
            m_mainScreen.Focus();
        }


        /// <summary>
        /// Raised when the setting screen closes. This undoes what SetSettingScreen did.
        /// </summary>
        private void m_settingScreen_ReturnEvent()
        {
            // The setting screen is swapped back out for the main screen at the same origin.
            this.Controls.Remove(m_settingScreen);
            this.Controls.Add(m_mainScreen);
            m_mainScreen.Focus();


            // The skin may have changed in the setting screen. Re-initialising resizes the form
            // and bitmap to the current skin.
            FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
            // The tsugi button images are reloaded to match whichever skin the settings now name.
            m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));


            // Each screen switch re-registers the keyboard handlers for the screen now shown.
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.MainScreen, this);
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.FromSettingToMain);


            // Re-enables the power switch and volume wheel that SetSettingScreen disabled.
            this.m_powerSwitch.Enabled = true;
            this.m_volumeWheel.Enabled = true;

            DrawForm();
        }


        /// <summary>
        /// Raised when the exporter screen closes, with the dialog result chosen there.
        /// </summary>
        private void m_exporterScreen_ReturnEvent(DialogResult result)
        {
            // The exporter is removed and the main screen restored before rendering. This means
            // the work below runs with the main screen already in place.
            m_exporterScreen.RemoveExporter();
            this.Controls.Remove(m_exporterScreen);
            this.Controls.Add(m_mainScreen);
            m_mainScreen.Focus();

            // Only OK leads to rendering and export. Any other result just returns to the main
            // screen.
            if (result == DialogResult.OK)
            {
                // These options, taken from the exporter screen, have the editor path filled in
                // below before being passed to Export.
                Options options = m_exporterScreen.Options;

                // The editor path follows the default exporter from Settings. Any other value
                // leaves the editor path as the Options already have it.
                switch (Program.Settings.DefaultExporter)
                {
                    case Settings.Exporter.ADX2:
                        options.EditorPath = Program.Settings.ADX2Executable;
                        break;
                    case Settings.Exporter.FMOD:
                        options.EditorPath = Program.Settings.FMODExecutable;
                        break;
                    case Settings.Exporter.GameMaker:
                        options.EditorPath = Program.Settings.GameMakerExecutable;
                        break;
                    case Settings.Exporter.Wwise:
                        options.EditorPath = Program.Settings.WwiseExecutable;
                        break;
                }
                // Category and sound are set before any call to PatchInfo.GetDefaultFileName
                // inside the loop, as SaveAudio and LanchAudioEditor also do.
                PatchInfo.CurrentCategory = m_mainScreen.SelectedCategory;
                PatchInfo.CurrentSound = m_mainScreen.SelectedSound;

                // The wait cursor stays up for the whole loop of renders.
                this.Cursor = Cursors.WaitCursor;

                // One path per variation. With NumVariations at 0 the array is empty, nothing is
                // rendered, and Export receives no files.
                string[] wavFileFullPath = new string[Program.Settings.NumVariations];

                // Each pass re-reads the sliders and renders again, so with random ranges every
                // variation can differ. Files are named after the default file name with a
                // two-digit suffix: _01, _02 and so on.
                for (int i = 0; i < Program.Settings.NumVariations; i++)
                {
                    // バリエーション（レンジ描き出し）
                    SetMetaParametersFromMainScreen();

                    // 一時フォルダに出力
                    string fileFullPath = Path.GetTempFileName();
                    // Only the directory of the temporary file is used. A fixed name means the
                    // same sound and variation overwrite the previous export.
                    fileFullPath = Path.GetDirectoryName(fileFullPath) + Path.DirectorySeparatorChar + PatchInfo.GetDefaultFileName() + "_" + (i + 1).ToString("00") + ".wav";


                    // Render produces a peak-normalised stereo buffer for the parameters just
                    // pushed.
                    AudioFile audioFile = Render();
                    bool isClipOverFlow = false;
                    AudioUtils.PutAudioData(fileFullPath, audioFile, null, out isClipOverFlow);
                    // Each written path is kept so that all variations go to Export in one call.
                    wavFileFullPath[i] = fileFullPath;
                }


                this.Cursor = Cursors.Default;


                // Receives the exporter's failure text, which is then shown in the warning dialog.
                string probablyError = string.Empty;
                if (!AudioExporter.Export(wavFileFullPath, options, out probablyError))
                {
                    // The warning is a modal dialog placed inside the screen area of the skin.
                    InScreenDialogBox popUpWindow = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, probablyError, RetroStrings.PopUpWindowTitle_Error, new Size(400, 200));
                    popUpWindow.Location = RetroHelper.GetInScreenMessageBoxLocation(this.Location, S_ScreenLocation, popUpWindow.Size);
                    popUpWindow.ShowDialog();
                }
            }


            // Keyboard handlers and buttons return to their main-screen state whether or not the
            // export ran.
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.MainScreen, this);
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.FromExportGameToMain);


            // Re-enables the controls that ExportToMiddleWare disabled.
            this.m_powerSwitch.Enabled = true;
            this.m_volumeWheel.Enabled = true;

            DrawForm();
        }

        private void m_mainScreen_CompleteAnimationNotification()
        {

        }
        private void m_mainScreen_StartAnimationNotification()
        {

        }
        /// <summary>
        /// Hovering the main screen gives it the focus.
        /// </summary>
        private void m_mainScreen_MouseEnter(object sender, EventArgs e)
        {
            m_mainScreen.Focus();
        }



        /// <summary>
        /// Raised when the splash animation finishes. This is where the application moves from the
        /// start-up screen to normal use.
        /// </summary>
        private void m_startUpScreen_StartUpCompleted()
        {

            // The licence is checked before the main screen is shown. On failure the form closes
            // and nothing else is set up.
            LicensingResult result = Program.Licensing.ObtainLicense();

            if (result != LicensingResult.OKAY)
            {
                // ライセンスエラー完了後、アプリケーション終了。
                this.Close();
                return;
            }

            // The main screen and its keyboard bindings must be in place before the start-up patch
            // loads, because LoadPatch works through m_mainScreen.
            this.Controls.Remove(m_startUpScreen);
            this.Controls.Add(m_mainScreen);
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.MainScreen, this);


            // The power switch and tsugi button, disabled in Load, become usable only here. The
            // volume wheel was left enabled in Load.
            m_powerSwitch.Enabled = true;
            m_tsugiButton.Enabled = true;


            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.FromStartUpToMain);


            // スプラッシュ画面が終わると同時にロード（連携）
            if (m_startUpPatchPath != string.Empty)
            {
                // A failed load shows LoadPatch's own error dialog. Start-up continues either way.
                LoadPatch(m_startUpPatchPath);
            }


            // One redraw shows the main screen, together with the loaded patch if there was one.
            this.DrawForm();

            // The start-up screen is disposed only after it has left Controls.
            m_startUpScreen.Dispose();
            // DLL details are logged once start-up has completed.
            this.LoggingHelper();
        }


        #endregion






        #region ------------------------- コントロール通知系イベントハンドラ -------------------------




        /// <summary>
        /// Raised when the power switch is operated.
        /// </summary>
        private void m_powerSwitch_CallExitConfirming()
        {
            // 再生中だった場合、止める
            m_retroSynthManager.StopPreviousPatch();

            // 各画面のコンファームイベント。
            foreach (Control control in this.Controls)
            {
                IRetroScreen retroScreen = control as IRetroScreen;
                if (retroScreen != null)
                {
                    // Only the first screen found in Controls is asked to confirm closing.
                    if (retroScreen.ConfirmClose(this.Location) == DialogResult.Yes)
                    {
                        // Disabling the switch stops further presses from starting a second
                        // turn-off while the animation runs.
                        m_powerSwitch.Enabled = false;
                        StartTurnOffAnimation();
                    }
                    else
                    {
                        // On refusal the hover flag is cleared and the switch is shown as on
                        // again.
                        m_powerSwitch.IsHover = false;
                        m_powerSwitch.SetTurnOnImage();
                    }
                    break;
                }
            }
            // Redraws in both cases, so the switch image and any new turn-off screen appear.
            DrawForm();
        }




        private void turnOff_TurnOffCompleted()
        {
            // Closing from here runs FormClosing and then FormClosed.
            this.Close();
        }





        private void m_tsugiButton_ButtonAction()
        {
            // The credit screen opens only from the main screen.
            if (!this.Controls.Contains(m_mainScreen))
            {
                return;
            }

            // The main screen is taken out, and its current image becomes the credit screen's
            // background.
            this.Controls.Remove(m_mainScreen);
            m_creditScreen.SetBeforeScreenImageBackground(m_mainScreen.GetScreenImage());
            this.Controls.Add(m_creditScreen);
            // Buttons and keyboard handlers switch to the credit screen's state.
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.FromMainToCredit);
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.CreditScreen, this);


            // Power and volume are disabled while credits show. m_creditScreen_ReturnEvent enables
            // them again.
            m_powerSwitch.Enabled = false;
            m_volumeWheel.Enabled = false;

            DrawForm();
        }




        private void m_mainScreen_SliderMouseUp(bool IsPlaying)
        {
            // In auto mode, releasing a slider replays the sound. Otherwise the form is redrawn
            // only when nothing is playing.
            if (m_consoleManager.IsAuto)
            {
                // Play pushes the slider values and starts the note again.
                this.Play();
            }
            else
            {
                if (!IsPlaying)
                {
                    DrawForm();
                }
            }
        }



        #endregion




        #region ------------------------- クレジットスクリーン -------------------------




        /// <summary>
        /// Reverses m_tsugiButton_ButtonAction: main screen back, main-screen keys and buttons,
        /// power and volume re-enabled.
        /// </summary>
        private void m_creditScreen_ReturnEvent()
        {
            this.Controls.Remove(m_creditScreen);
            this.Controls.Add(m_mainScreen);
            m_mainScreen.Focus();
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.FromCreditToMain);
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.MainScreen, this);
            m_powerSwitch.Enabled = true;
            m_volumeWheel.Enabled = true;

            DrawForm();
        }




        #endregion





        #region ------------------------- ボリュームコントロールイベントハンドラ -------------------------





        private void m_volumeWheel_VolumeChange()
        {
            // Forwards the wheel's new volume to whatever is playing.
            m_retroSynthManager.ChangeVolume(this.m_volumeWheel.Volume);
        }



        #endregion






        #region ------------------------- フォーム描画系のイベントハンドラ -------------------------





        /// <summary>
        /// 全てのキーを入力キーとして扱う。
        /// </summary>
        /// <param name="keyData">キー</param>
        /// <returns>常にtrue</returns>
        protected override bool IsInputKey(Keys keyData)
        {
            // Returning true for every key makes arrows, Tab and similar keys reach KeyDown and
            // KeyUp instead of being used for focus navigation.
            return true;
        }




        /// <summary>
        /// Builds everything the form needs. Only the start-up screen, power switch, tsugi button
        /// and volume wheel join Controls here. The other screens are created now and added later
        /// by the swap handlers.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // 設定ファイルの読み込み
            Program.Settings.Read();


            // The remembered folders start from the defaults just read from the settings file.
            m_lastSavedAudioFolder = Program.Settings.DefaultAudioFilesFolder;
            m_lastSavedSoundFolder = Program.Settings.DefaultSoundFolder;
            m_lastOpenSoundFolder = Program.Settings.DefaultSoundFolder;


            // The skin manager comes first, because the form size and the tsugi button images both
            // depend on it.
            m_skinManager = new SkinManager();
            // This sets the form size from the skin, and ConsoleManager below is created with that
            // size, so the two must stay in this order.
            FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));

            // マネージャ達の新規作成
            m_consoleManager = new ConsoleManager(this, this.Size, DrawForm);
            // The synth manager exists before any screen can raise a selection event that uses it.
            m_retroSynthManager = new RetroSynthManager();

            // スタート画面追加
            m_startUpScreen = new StartUpScreen(DrawForm);
            m_startUpScreen.Location = S_ScreenLocation;
            m_startUpScreen.StartUpCompleted += m_startUpScreen_StartUpCompleted;
            // The start-up screen is the first screen shown. MainForm_Shown starts its animation.
            this.Controls.Add(m_startUpScreen);


            // The main screen is created with its handlers attached but stays out of Controls
            // until the splash completes.
            m_mainScreen = new MainScreen(DrawForm);
            m_mainScreen.Location = S_ScreenLocation;
            m_mainScreen.SelectedCategoryEvent += m_categoryDataManager_SelectedCategoryEvent;
            m_mainScreen.SelectedSoundEvent += m_categoryDataManager_SelectedSoundEvent;
            m_mainScreen.StartAnimationNotification += m_mainScreen_StartAnimationNotification;
            m_mainScreen.CompleteAnimationNotification += m_mainScreen_CompleteAnimationNotification;
            m_mainScreen.SliderMouseUp += m_mainScreen_SliderMouseUp;
            m_mainScreen.MouseEnter += m_mainScreen_MouseEnter;

            m_settingScreen = new SettingScreen(DrawForm);
            m_settingScreen.Location = S_ScreenLocation;
            m_settingScreen.ReturnEvent += m_settingScreen_ReturnEvent;
            // Filled from the settings that were just read, and filled again each time
            // SetSettingScreen opens it.
            m_settingScreen.SetParameterFromSettings();

            // Unlike the other screens, the exporter screen receives its location through its
            // constructor.
            m_exporterScreen = new ExporterScreen(DrawForm, S_ScreenLocation);
            m_exporterScreen.RetrunEvent += m_exporterScreen_ReturnEvent;

            m_keyboardManager = new KeyboardManager();
            // Only start-up screen keys are active until the splash finishes.
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.StartUpScreen, this);

            // 親コントロールから受ける呼び出しに必要。
            m_powerSwitch = new RetroPowerSwitch(DrawForm);
            m_powerSwitch.CallExitConfirming += m_powerSwitch_CallExitConfirming;
            // Disabled until m_startUpScreen_StartUpCompleted. TabStop false keeps Tab from moving
            // focus onto it.
            m_powerSwitch.Enabled = false;
            m_powerSwitch.TabStop = false;
            this.Controls.Add(m_powerSwitch);

            // The button images come from the skin named in the settings.
            m_tsugiButton = new RetroTsugiButton(DrawForm, m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            m_tsugiButton.Enabled = false;
            m_tsugiButton.ButtonAction += m_tsugiButton_ButtonAction;
            m_tsugiButton.TabStop = false;
            this.Controls.Add(m_tsugiButton);

            m_creditScreen = new CreditScreen(DrawForm);
            m_creditScreen.Location = S_ScreenLocation;
            m_creditScreen.ReturnEvent += m_creditScreen_ReturnEvent;

            // The volume wheel is added enabled, unlike the power switch and tsugi button.
            m_volumeWheel = new RetroVolumeWheel(DrawForm);
            m_volumeWheel.VolumeChange += m_volumeWheel_VolumeChange;
            this.Controls.Add(m_volumeWheel);


            // The first frame is painted here, before the form is shown.
            DrawForm();

            // The stored location is used to place in-screen dialogs, for example in OpenHelp.
            Program.FormLocation = this.Location;
        }

        /// <summary>
        /// Key commands run on key-up. The button highlight and modifier flags are updated before
        /// ProcessingKeyUp, so the handlers it reaches see the current Ctrl and Shift state.
        /// </summary>
        private void MainForm_KeyUp(object sender, KeyEventArgs e)
        {
            // フォーム上のボタン機能と連動。
            m_consoleManager.SyncSystemMenuButtonWithKeyboard(true, e.KeyCode);

            // Ctrl/Shiftボタンの状態を設定
            m_keyboardManager.SetSpecialKeyFlags(e.Control, e.Shift);

            // キーボード押下毎のイベント処理
            m_keyboardManager.ProcessingKeyUp(e.KeyCode);

            this.DrawForm();
        }

        /// <summary>
        /// Key-down runs no command. It only presses the matching console button and records the
        /// Ctrl and Shift state.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // フォーム上のボタン機能と連動。
            m_consoleManager.SyncSystemMenuButtonWithKeyboard(false, e.KeyCode);

            // Ctrl/Shiftボタンの状態を設定
            m_keyboardManager.SetSpecialKeyFlags(e.Control, e.Shift);

            this.DrawForm();
        }
        /// <summary>
        /// Hover is checked on every move. Every move also triggers a full redraw.
        /// </summary>
        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            m_consoleManager.CheckSystemButtonHover(e.Location);
            if (!m_consoleManager.HasSelectedSystemButton && e.Button == MouseButtons.Left)
            {
                // Drags the borderless window. e is relative to the form, which moves with the
                // cursor, so the offset from the mouse-down point stays valid. No drag happens
                // while a system menu button is held.
                this.Left += e.X - m_formLastPoint.X;
                this.Top += e.Y - m_formLastPoint.Y;

                // Kept current so in-screen dialogs, such as the one in OpenHelp, are placed over
                // the form's new position.
                Program.FormLocation = this.Location;
            }

            this.DrawForm();
        }

        /// <summary>
        /// A left press is passed to the console manager as a press, with false; MouseUp passes
        /// true for the release.
        /// </summary>
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_consoleManager.CheckSystemButtonSelect(false);
            }

            // Recorded for every button so that the drag in MouseMove measures from the press
            // point.
            m_formLastPoint = new Point(e.X, e.Y);

            // Redraws so a pressed button shows at once.
            this.DrawForm();
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Button == MouseButtons.Left)
            {
                // Completes a left-button selection in the console manager.
                m_consoleManager.CheckSystemButtonSelect(true);
            }

            this.DrawForm();
        }

        /// <summary>
        /// Runs before the form goes away, while its screens and managers still exist.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Fonts are released first, before the screen animation is wound down.
            RetroHelper.DisposeFontCollection();

            // The main screen's animation is wound down and the settings are saved while the form
            // still exists. FormClosed then only writes the log.
            m_mainScreen.AnimationSafeClosing();

            // Writes the settings, including any skin chosen with the digit keys.
            Program.Settings.Write();
        }

        /// <summary>
        /// The check matters because the start-up screen may already have left Controls.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The splash animation starts only once the form is visible.
            if (this.Controls.Contains(m_startUpScreen))
            {
                m_startUpScreen.StartStartUpAnimation();
            }
        }

        /// <summary>
        /// Runs last in the closing sequence, after FormClosing has saved the settings.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.Logger.AddLogString(RetroLogger.LogKind.Infomation, "----- DSP Retro closed -----");
            Program.Logger.WritingLogFile();
        }

        /// <summary>
        /// Leave and enter only flip this flag, which the console manager keeps.
        /// </summary>
        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
            m_consoleManager.IsCursorInMainForm = false;
        }
        private void MainForm_MouseEnter(object sender, EventArgs e)
        {
            m_consoleManager.IsCursorInMainForm = true;
        }



        #endregion





        #region ------------------------- キーボード系のメインスクリーンイベントハンドラ -------------------------





        [RetroKeyboardEvent(Keys.Escape, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_Escape(bool isCtrl, bool isShift)
        {
            // 再生中だった場合、止める
            m_retroSynthManager.StopPreviousPatch();

            // The switch is shown as off while the confirmation is open, and restored to on if the
            // user declines.
            m_powerSwitch.SetTurnOffImage();
            // The redraw happens before the modal confirmation, so the switch is already shown as
            // off while the dialog blocks.
            this.DrawForm();
            if (m_mainScreen.ConfirmClose(this.Location) == DialogResult.Yes)
            {
                // The same turn-off path as the power switch: disable it, then animate and close.
                m_powerSwitch.Enabled = false;
                StartTurnOffAnimation();
            }
            else
            {
                // The switch image goes back to on, and a redraw makes it visible.
                m_powerSwitch.SetTurnOnImage();
                this.DrawForm();
            }
        }

        [RetroKeyboardEvent(Keys.Space, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_Space(bool isCtrl, bool isShift)
        {
            // Ctrl+Space stops playback. Every other combination, including Shift+Space, plays.
            if (isCtrl && !isShift)
            {
                // Stops both the sound and the screen animation.
                m_retroSynthManager.StopPreviousPatch();
                m_mainScreen.StopAnimation();
            }
            else
            {
                // Play restarts the current sound with the present slider values.
                Play();
            }
        }





        #region ------------------------- 矢印キー -------------------------





        /// <summary>
        /// The attribute ties this method to Left key-up while the main screen's handlers are
        /// registered.
        /// </summary>
        [RetroKeyboardEvent(Keys.Left, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_Left(bool isCtrl, bool isShift)
        {
            // Ctrl+Shift with Left or Right does nothing. With Up or Down it changes the volume.
            if (isCtrl && !isShift)
            {
                // Ctrl+Left scrolls the sound list in the negative direction.
                m_mainScreen.SoundScrollingNegative();
            }
            else if (!isCtrl && isShift)
            {
                // Shift+Left moves the selected slider, passing true; Shift+Right passes false.
                m_mainScreen.MoveSliderFromKeyboard(true);
            }
            else if (!isCtrl && !isShift)
            {
                // Across the four arrow handlers, MovingSelected takes (vertical, forward): Left
                // (false, false), Right (false, true), Up (true, false), Down (true, true).
                m_mainScreen.MovingSelected(false, false);
            }
        }


        [RetroKeyboardEvent(Keys.Right, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_Rigth(bool isCtrl, bool isShift)
        {
            if (isCtrl && !isShift)
            {
                // Ctrl+Right mirrors Ctrl+Left in the positive direction.
                m_mainScreen.SoundScrollingPositive();
            }
            else if (!isCtrl && isShift)
            {
                // Shift+Right moves the selected slider the other way from Shift+Left.
                m_mainScreen.MoveSliderFromKeyboard(false);
            }
            else if (!isCtrl && !isShift)
            {
                m_mainScreen.MovingSelected(false, true);
            }
        }

        [RetroKeyboardEvent(Keys.Up, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_Up(bool isCtrl, bool isShift)
        {
            if (isCtrl && isShift)
            {
                // Ctrl+Shift+Up passes false to VolumeControl; Ctrl+Shift+Down passes true.
                m_volumeWheel.VolumeControl(false);
            }
            else if (isCtrl && !isShift)
            {
                // Ctrl+Up scrolls the category list in the negative direction.
                m_mainScreen.CategoryScrollingNegative();
            }
            else if (!isCtrl && isShift)
            {
                // Shift+Up moves the random range, passing false; Shift+Down passes true.
                m_mainScreen.MoveRandomRangeFromKeyboard(false);
            }
            else if (!isCtrl && !isShift)
            {
                m_mainScreen.MovingSelected(true, false);
            }
        }


        [RetroKeyboardEvent(Keys.Down, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_Down(bool isCtrl, bool isShift)
        {
            if (isCtrl && isShift)
            {
                m_volumeWheel.VolumeControl(true);
            }
            else if (isCtrl && !isShift)
            {
                // Ctrl+Down scrolls the category list in the positive direction.
                m_mainScreen.CategoryScrollingPositive();
            }
            else if (!isCtrl && isShift)
            {
                m_mainScreen.MoveRandomRangeFromKeyboard(true);
            }
            else if (!isCtrl && !isShift)
            {
                m_mainScreen.MovingSelected(true, true);
            }
        }




        #endregion






        #region ------------------------- ASCII -------------------------






        [RetroKeyboardEvent(Keys.A, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_A(bool isCtrl, bool isShift)
        {
            if (isCtrl && !isShift)
            {
                // Only Ctrl+A toggles auto mode. A plain A does nothing.
                m_consoleManager.SetAuto();
            }
        }

        [RetroKeyboardEvent(Keys.R, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_R(bool isCtrl, bool isShift)
        {
            // R toggles random mode with or without Ctrl or Shift.
            m_consoleManager.SetRandom();
        }

        [RetroKeyboardEvent(Keys.S, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_S(bool isCtrl, bool isShift)
        {
            // "Ctrl" + "s"
            if (isCtrl && !isShift && m_mainScreen.SelectedSound != string.Empty)
            {
                // Ctrl+S saves only when a sound is selected.
                this.SavePatchGeneral();
            }


            // Runs on every S key-up, so the next patch save dialog starts in the default sound
            // folder again.
            m_lastSavedSoundFolder = Program.Settings.DefaultSoundFolder;
        }



        [RetroKeyboardEvent(Keys.G, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_G(bool isCtrl, bool isShift)
        {
            if (isCtrl && !isShift)
            {
                // Export opens only from the main screen and only with a sound selected.
                if (this.Controls.Contains(m_mainScreen) && m_mainScreen.SelectedSound != string.Empty)
                {
                    this.ExportToMiddleWare();
                }
            }
        }

        [RetroKeyboardEvent(Keys.O, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_O(bool isCtrl, bool isShift)
        {
            if (isCtrl && !isShift)
            {
                // Ctrl+O opens the load dialog only while the main screen is shown.
                if (Controls.Contains(m_mainScreen))
                {
                    this.LoadPatchGeneral();
                }

            }
        }

        [RetroKeyboardEvent(Keys.E, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_E(bool isCtrl, bool isShift)
        {
            if (isCtrl && !isShift)
            {
                // Ctrl+E checks no selected sound before rendering for the editor.
                this.LanchAudioEditor();
            }
        }

        [RetroKeyboardEvent(Keys.F1, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_F1(bool isCtrl, bool isShift)
        {
            // F1 opens the help with any modifier state.
            this.OpenHelp();
        }

        [RetroKeyboardEvent(Keys.W, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_W(bool isCtrl, bool isShift)
        {
            if (isCtrl && !isShift && m_mainScreen.SelectedSound != string.Empty)
            {
                // Ctrl+W saves audio only when a sound is selected.
                this.SaveAudio();
            }

            // Runs on every W key-up, so the next audio save dialog starts in the default audio
            // folder again.
            m_lastSavedAudioFolder = Program.Settings.DefaultAudioFilesFolder;
        }

        [RetroKeyboardEvent(Keys.I, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_I(bool isCtrl, bool isShift)
        {

            if (isCtrl && !isShift)
            {
                this.SetSettingScreen();
            }

        }


        [RetroKeyboardEvent(Keys.F, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_F(bool isCtrl, bool isShift)
        {
            if (isCtrl && !isShift)
            {
                // Ctrl+F applies AllRandomRange, as the All system button does.
                m_mainScreen.AllRandomRange();
            }
        }





        #endregion






        #region ------------------------- NumBack -------------------------





        [RetroKeyboardEvent(Keys.D1, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D1(bool isCtrl, bool isShft)
        {
            // Digits 1 to 9, on the main row or the keypad, choose the skin with that index. The
            // form is resized to the new skin, and the skin name is written to the settings when
            // the form closes.
            if (!isCtrl && !isShft)
            {
                // The digit is passed as the skin index. No redraw happens here, because
                // MainForm_KeyUp calls DrawForm after ProcessingKeyUp returns.
                Program.Settings.SkinName = m_skinManager.GetSkinName(1);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.D2, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D2(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 2.
                Program.Settings.SkinName = m_skinManager.GetSkinName(2);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.D3, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D3(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 3.
                Program.Settings.SkinName = m_skinManager.GetSkinName(3);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.D4, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D4(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 4.
                Program.Settings.SkinName = m_skinManager.GetSkinName(4);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.D5, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D5(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 5.
                Program.Settings.SkinName = m_skinManager.GetSkinName(5);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.D6, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D6(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 6.
                Program.Settings.SkinName = m_skinManager.GetSkinName(6);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.D7, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D7(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 7.
                Program.Settings.SkinName = m_skinManager.GetSkinName(7);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }

        [RetroKeyboardEvent(Keys.D8, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D8(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 8.
                Program.Settings.SkinName = m_skinManager.GetSkinName(8);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.D9, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_D9(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as D1, with index 9.
                Program.Settings.SkinName = m_skinManager.GetSkinName(9);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }



        /// <summary>
        /// The keypad handlers have the same bodies as D1 to D9, so either row chooses the same
        /// skin.
        /// </summary>
        [RetroKeyboardEvent(Keys.NumPad1, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad1(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Keypad 1 chooses the skin at index 1, resizes the form and reloads the tsugi
                // button images.
                Program.Settings.SkinName = m_skinManager.GetSkinName(1);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad2, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad2(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 2.
                Program.Settings.SkinName = m_skinManager.GetSkinName(2);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad3, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad3(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 3.
                Program.Settings.SkinName = m_skinManager.GetSkinName(3);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad4, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad4(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 4.
                Program.Settings.SkinName = m_skinManager.GetSkinName(4);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad5, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad5(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 5.
                Program.Settings.SkinName = m_skinManager.GetSkinName(5);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad6, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad6(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 6.
                Program.Settings.SkinName = m_skinManager.GetSkinName(6);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad7, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad7(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 7.
                Program.Settings.SkinName = m_skinManager.GetSkinName(7);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad8, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad8(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 8.
                Program.Settings.SkinName = m_skinManager.GetSkinName(8);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }
        [RetroKeyboardEvent(Keys.NumPad9, RetroHelper.KeyEventKind.KeyUp, RetroHelper.ScreenKind.MainScreen)]
        private void MainScreen_NumPad9(bool isCtrl, bool isShft)
        {
            if (!isCtrl && !isShft)
            {
                // Same steps as NumPad1, with index 9.
                Program.Settings.SkinName = m_skinManager.GetSkinName(9);
                this.FormBitmapInitialize(m_skinManager.GetCurrentSkin(Program.Settings.SkinName));
                m_tsugiButton.SetImages(m_skinManager.GetCurrentTsugiButtonImages(Program.Settings.SkinName));
            }
        }






        #endregion






        #endregion
        







        #region ------------------------- 各ボタンイベントのメッソドまとめ -------------------------







        /// <summary>
        /// パラメータをメインスクリーンのスライダーからマネージャに送る
        /// </summary>
        private void SetMetaParametersFromMainScreen()
        {
            // Each call reads the steps anew, passing the Random toggle to the slider. Calling
            // this once per rendered variation lets each variation take its own values.
            foreach (Control control in m_mainScreen.ChiledControls)
            {
                // Child controls that are not range sliders are skipped.
                RetroRandomRangeSlider slider = control as RetroRandomRangeSlider;
                if (slider != null)
                {
                    // Each parameter is set by the slider's name, so the slider names must match
                    // the patch's parameter names.
                    m_retroSynthManager.SetMetaParameter(slider.ParamName, slider.GetCurrentStep(m_consoleManager.IsRandom));
                }
            }
        }

        /// <summary>
        /// パッチ情報から音声データを生成する。
        /// </summary>
        /// <returns>AudioFile構造体</returns>
        private AudioFile Render()
        {
            // Stops any live sound so that it does not mix into the offline render.
            m_retroSynthManager.StopPreviousPatch();


            // Switches the engine to offline rendering for this patch. KeyOn starts the note so
            // that Render has something to produce. Live playback is stopped before and after, and
            // Rendering is reset after the data is taken.
            Program.Engine.Rendering = true;
            // The engine renders the patch that the synth manager currently holds.
            Program.Engine.Patch = m_retroSynthManager.Patch;
            m_retroSynthManager.KeyOn(m_volumeWheel.Volume);
            float[] data = m_retroSynthManager.Patch.Render();


            // ここから正規化プロセス追加
            float max = 0;
            // First pass: find the largest absolute sample value.
            for (int i = 0; i < data.Length; i++)
            {
                if (Math.Abs(data[i]) > max)
                {
                    max = Math.Abs(data[i]);
                }
            }
            // Peak normalisation. If the loudest sample is 0.5, a sample of 0.25 becomes 0.5 and
            // the peak becomes 1.0. A silent render leaves max at 0, and this guard skips the
            // division so the samples do not become NaN.
            if (max > 0)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = data[i] / (max * 1);
                }
            }
            // ここまで


            m_retroSynthManager.StopPreviousPatch();
            // Live playback mode is restored only after the buffer is taken and normalised.
            Program.Engine.Rendering = false;

            AudioFile audioFile = new AudioFile();
            // Data holds interleaved stereo samples, so frames are half the sample count: 88200
            // floats make 44100 frames.
            audioFile.Frames = (uint)data.Length / 2;
            // The buffer keeps the float samples. BitDepth, Channels and SampleRate describe the
            // file that PutAudioData writes.
            audioFile.Data = data;
            audioFile.BitDepth = AudioFile.BitDepthType.Signed16;
            audioFile.Channels = 2;  // ステレオ
            // The sample rate is the engine's own, so the file plays at the speed it was rendered.
            audioFile.SampleRate = (uint)Program.Engine.SampleRate;
            return audioFile;
        }





        /// <summary>
        /// パッチ情報をファイルに保存する。
        /// </summary>
        /// <param name="fileName">保存先のファイル名（ファイルパス）</param>
        private void SavePatch(string fileName)
        {
            // Any failure inside the try ends in the save-error dialog below, and nothing is
            // returned to the caller.
            XmlTextWriter writer = null;
            try
            {
                // The patch is written as UTF-16 XML. Its layout is a DSPsound root with category,
                // sound and param elements, which is what LoadPatch expects.
                writer = new XmlTextWriter(fileName, Encoding.Unicode);
                // Indented by four spaces, so the file is readable by hand.
                writer.Formatting = Formatting.Indented;
                writer.Indentation = 4;
                writer.WriteStartDocument();


                writer.WriteComment("DSP Retro Sound File - (c)Example Sound Works 2014");


                // The root name and attribute written here are what LoadPatch checks for.
                writer.WriteStartElement("DSPsound");
                writer.WriteAttributeString("software", "DSP Retro");


                // Category and sound are each written as an empty element whose name attribute
                // holds the value.
                writer.WriteStartElement("category");
                writer.WriteAttributeString("name", m_mainScreen.SelectedCategory);
                writer.WriteEndElement();


                writer.WriteStartElement("sound");
                writer.WriteAttributeString("name", m_mainScreen.SelectedSound);
                writer.WriteEndElement();


                // One param element per range slider, in the order of the main screen's child
                // controls.
                foreach (Control control in m_mainScreen.ChiledControls)
                {
                    RetroRandomRangeSlider slider = control as RetroRandomRangeSlider;
                    if (slider != null)
                    {
                        writer.WriteStartElement("param");
                        writer.WriteAttributeString("name", slider.ParamName);
                        // SliderPosition is written as the text the slider provides. Only the
                        // range bounds are formatted invariantly, and LoadPatch cleans all three
                        // before parsing.
                        writer.WriteAttributeString("value", slider.SliderPosition);
                        // The range values are written with InvariantCulture so that every locale
                        // writes '.' as the decimal point.
                        writer.WriteAttributeString("randomMin", slider.RandomRangeLeftPosition.ToString(CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("randomMax", slider.RandomRangeRightPosition.ToString(CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                }


                writer.WriteEndElement();
                writer.WriteEndDocument();
                // The file is complete only after Close flushes the writer.
                writer.Close();
            }
            catch
            {
                // The message puts the target path between the two error texts.
                string message = RetroStrings.SavePath_ErrorText1 + fileName + RetroStrings.SavePath_ErrorText2;
                InScreenDialogBox popUpWindow = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, message, RetroStrings.PopUpWindowTitle_Error, new Size(400, 200));
                popUpWindow.Location = RetroHelper.GetInScreenMessageBoxLocation(this.Location, S_ScreenLocation, popUpWindow.Size);
                popUpWindow.ShowDialog();
            }
        }
        /// <summary>
        /// パッチ情報をファイルから読み込む
        /// </summary>
        /// <param name="fileName">保存先のファイル名（ファイルパス）</param>
        /// <returns>正しく動作した場合、true、それ以外はfalse</returns>
        private bool LoadPatch(string fileName)
        {
            // Returns true only after the whole file has been applied. Any failure shows the error
            // dialog and returns false.
            XmlDocument doc = new XmlDocument();
            // No resolver, so DTDs or external entities named in a patch file are not fetched
            // while loading.
            doc.XmlResolver = null;
            try
            {
                // A missing file or malformed XML throws here and is caught below.
                doc.Load(fileName);


                // From here on, a missing element or attribute, or a number that will not parse,
                // throws into the catch. Only the first category and sound elements are read.
                XmlNode root = doc.DocumentElement;
                // Only a document whose root element is DSPsound is accepted. Any other root falls
                // through to the load-error dialog, and the method returns false.
                if (root == null)
                {
                    // A plain Exception is thrown only to reach the shared error handling.
                    throw new Exception();
                }
                if (!root.Name.Equals("DSPsound"))
                {
                    throw new Exception();
                }


                // 再構築するかどうかのフラグにより、
                // サウンドに直前に読み込んでいたサウンドの情報を入力
                string beforeSelectedSound = m_mainScreen.SelectedSound;


                // カテゴリ及びサウンドファイル情報をマネージャに送る
                m_mainScreen.SetFromLoadPatch(root.SelectNodes("category")[0].Attributes["name"].Value, root.SelectNodes("sound")[0].Attributes["name"].Value);


                // マネージャに登録
                m_retroSynthManager.StopPreviousPatch();
                // The patch started here belongs to the category and sound just taken from the
                // file. Sliders are rebuilt from it after the param values are queued.
                m_retroSynthManager.StartPatch(m_mainScreen.GetSoundPatchData());



                // マネージャのパッチに加えたコードを読み込ませ、パラメータ情報を送る
                // マネージャのパッチからスライダーを再構築
                // -----------------------------------------------


                // パラメータ情報を取得
                XmlNodeList list = root.SelectNodes("param");


                // リストの要素数取るだけ、スライダー用の一時情報クラスに登録し、メインスクリーンに送る。
                for (int i = 0; i < list.Count; i++)
                {
                    // The values are normalised to a '.' decimal point before parsing. This
                    // matches the InvariantCulture text that SavePatch writes.
                    float sliderPosition = float.Parse(GetValidFloatDataString(list[i].Attributes["value"].Value), CultureInfo.InvariantCulture);
                    float randamMinPosition = float.Parse(GetValidFloatDataString(list[i].Attributes["randomMin"].Value), CultureInfo.InvariantCulture);
                    float randamMaxPosition = float.Parse(GetValidFloatDataString(list[i].Attributes["randomMax"].Value), CultureInfo.InvariantCulture);
                    // The value and the two range bounds of one param, in that order.
                    RetroHelper.SliderPosData slider = new RetroHelper.SliderPosData(sliderPosition, randamMinPosition, randamMaxPosition);
                    // Pairs the param name with its positions for the main screen to apply when it
                    // rebuilds the sliders.
                    SliderTemporaryData tempData = new SliderTemporaryData(list[i].Attributes["name"].Value, slider);


                    // 入力完了した一時情報クラスを渡す
                    m_mainScreen.AddSliderTemporaryData(tempData);
                }


                // 一時情報クラスの構築が終わった段階で、スライダー/ラジオボタンの再構築
                m_mainScreen.AddSliders(m_retroSynthManager.NumOfMetaParameter, m_retroSynthManager.MetaParameters, beforeSelectedSound != m_mainScreen.SelectedSound);
            }
            catch (Exception MyException)
            {
                MessageBox.Show(MyException.ToString());
                // The message puts the file path between the two error texts.
                string message = RetroStrings.LoadPatch_ErrorText1 + fileName + RetroStrings.LoadPatch_ErrorText2;
                InScreenDialogBox popUpWindow = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, message, RetroStrings.PopUpWindowTitle_Error, new Size(400, 200));
                popUpWindow.Location = RetroHelper.GetInScreenMessageBoxLocation(this.Location, S_ScreenLocation, popUpWindow.Size);
                popUpWindow.ShowDialog();
                // Buttons are not re-activated on failure, because that happens only after the
                // catch.
                return false;
            }
            // Reached only after a successful load, so the buttons become usable just as they do
            // after picking a sound.
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.SelectedSound);
            // A load that succeeded leaves the buttons in the selected-sound state.
            return true;
        }




        /// <summary>
        /// 渡された文字列を浮動小数点演算で使用可能な文字列にします。
        /// </summary>
        /// <param name="data">浮動小数点演算に使用したい文字列</param>
        /// <returns>浮動小数点文字列</returns>
        private string GetValidFloatDataString(string data)
        {
            // Example: "-0,5" keeps '-', '0' and '5' and turns ',' into '.', giving "-0.5". A
            // string that already uses '.' comes back unchanged.
            char point = '.';
            // Characters left as they are. Everything else except whitespace is replaced.
            char[] exceptChar = { '-', '+', '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' };
            for (int i = 0; i < data.Length; i++)
            {
                char c = data[i];
                if (char.IsWhiteSpace(c) || exceptChar.Contains(c))
                {
                    continue;
                }
                // Any character that is not a digit, a sign or whitespace becomes '.', so "0,75"
                // turns into "0.75" and parses under InvariantCulture. Remove followed by Insert
                // keeps the length the same, so index i stays valid.
                data = data.Remove(i, 1).Insert(i, point.ToString());
            }
            return data;
        }






        /// <summary>
        /// 外部エディターの起動のみ行う。
        /// </summary>
        private void LanchAudioEditor()
        {
            // An empty editor path and a missing file give different messages, and both stop
            // before anything is rendered.
            if (Program.Settings.SampleEditor == string.Empty)
            {
                // The dialog is placed inside the skin's screen area, like the other warnings.
                InScreenDialogBox popUpWindow = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, RetroStrings.ExportTool_Error_Unselected, RetroStrings.PopUpWindowTitle_Error, new Size(350, 200));
                popUpWindow.Location = RetroHelper.GetInScreenMessageBoxLocation(this.Location, S_ScreenLocation, popUpWindow.Size);
                popUpWindow.ShowDialog();
                return;
            }


            // A path that is set but points to no file stops here with a different message.
            if (!File.Exists(Program.Settings.SampleEditor))
            {
                InScreenDialogBox popUpWindow = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, RetroStrings.ExportTool_Error_NotFind, RetroStrings.PopUpWindowTitle_Error, InScreenDialogBox.SizeSate.Minimum);
                popUpWindow.Location = RetroHelper.GetInScreenMessageBoxLocation(this.Location, S_ScreenLocation, popUpWindow.Size);
                popUpWindow.ShowDialog();
                return;
            }


            // Category and sound are set before PatchInfo.GetDefaultFileName is called for the
            // temporary name.
            PatchInfo.CurrentCategory = m_mainScreen.SelectedCategory;
            PatchInfo.CurrentSound = m_mainScreen.SelectedSound;


            // The sliders are read once, so with random mode on, the file reflects one random
            // pick.
            SetMetaParametersFromMainScreen();


            // 一時フォルダに出力
            string tempFilePath = Path.GetTempFileName();
            // A fixed temporary name per sound, so each launch overwrites the previous file. The
            // path is quoted in the arguments so that spaces survive.
            tempFilePath = Path.GetDirectoryName(tempFilePath) + Path.DirectorySeparatorChar + PatchInfo.GetDefaultFileName() + @".wav";




            // The WAV is rendered and written before the editor starts, so the file exists when
            // the editor opens it.
            AudioFile audioFile = Render();
            bool isClipOverFlow = false;
            AudioUtils.PutAudioData(tempFilePath, audioFile, null, out isClipOverFlow);


            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Program.Settings.SampleEditor;
            startInfo.Arguments = "\"" + tempFilePath + "\"";
            try
            {
                // A failure to start the editor shows a warning. The rendered file stays in the
                // temporary folder.
                Process.Start(startInfo);
            }
            catch (Exception)
            {
                InScreenDialogBox popUpWindow = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, RetroStrings.ExportTool_Error_NotRuning, RetroStrings.PopUpWindowTitle_Error, InScreenDialogBox.SizeSate.Minimum);
                popUpWindow.Location = RetroHelper.GetInScreenMessageBoxLocation(this.Location, S_ScreenLocation, popUpWindow.Size);
                popUpWindow.ShowDialog();
            }


            // ControllKey離れを検知するため
            m_keyboardManager.SetSpecialKeyFlags(false, false);
        }






        /// <summary>
        /// 設定画面の起動とフォームの情報の変更を同時に行う
        /// </summary>
        private void SetSettingScreen()
        {
            this.Controls.Remove(m_mainScreen);
            m_settingScreen.SetParameterFromSettings();
            m_settingScreen.SetBeforeScreenImageBackground(m_mainScreen.GetScreenImage());
            this.Controls.Add(m_settingScreen);
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.SettingScreen, this);
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.FromMainToSetting);

            // Power and volume stay disabled until m_settingScreen_ReturnEvent.
            m_powerSwitch.Enabled = false;
            m_volumeWheel.Enabled = false;
        }






        /// <summary>
        /// 音声データ（WAV）保存流れを行う(Ctrl+W)
        /// </summary>
        private void SaveAudio()
        {

            string savePath = string.Empty;
            PatchInfo.CurrentCategory = m_mainScreen.SelectedCategory;
            PatchInfo.CurrentSound = m_mainScreen.SelectedSound;

            // The dialog starts in the remembered audio folder and writes the chosen folder back
            // into it. The body runs only when the dialog returns true.
            if (RetroHelper.ShowSaveFileDialog(RetroStrings.SaveAudioTitle, RetroStrings.SaveAudioFilter, 5, PatchInfo.GetDefaultFileName(), m_lastSavedAudioFolder, out m_lastSavedAudioFolder, out savePath))
            {
                this.Cursor = Cursors.WaitCursor;
                // A single file is written when only one variation is set, or when variations are
                // limited to game export.
                if (Program.Settings.NumVariations == 1 || Program.Settings.VariationsForGameExportOnly)
                {
                    // 選択したサウンドとパラメータをマネージャのに登録
                    SetMetaParametersFromMainScreen();

                    // 通常時の処理（1音声出力）

                    AudioFile audioFile = Render();
                    // A single file goes to the exact path the user chose.
                    bool isClipOverFlow = false;
                    AudioUtils.PutAudioData(savePath, audioFile, null, out isClipOverFlow);
                }
                else
                {
                    // One render per variation. Each pass reads the sliders again, so with random
                    // mode on the files can differ.
                    for (int i = 0; i < Program.Settings.NumVariations; i++)
                    {
                        // バリエーション（レンジ描き出し）
                        SetMetaParametersFromMainScreen();
                        // For example, "boom.wav" with three variations gives boom_01.wav,
                        // boom_02.wav and boom_03.wav in the same folder.
                        string fileFullPath = Path.GetDirectoryName(savePath) + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(savePath) + "_" + (i + 1).ToString("00") + Path.GetExtension(savePath);
                        AudioFile audioFile = Render();
                        bool isClipOverFlow = false;
                        AudioUtils.PutAudioData(fileFullPath, audioFile, null, out isClipOverFlow);
                    }
                }
                // The default cursor returns only after every file is written.
                this.Cursor = Cursors.Default;
            }


            // ControllKey離れを検知するため
            m_keyboardManager.SetSpecialKeyFlags(false, false);
        }




        /// <summary>
        /// エクスポート画面へ直接送る為のメソッド.
        /// </summary>
        private void ExportToMiddleWare()
        {

            this.Controls.Remove(m_mainScreen);
            // The exporter control is chosen before the screen is shown, and the main screen's
            // image becomes its background.
            m_exporterScreen.SetCurrentExporterControl();
            m_exporterScreen.SetBeforeScreenImageToBackground(m_mainScreen.GetScreenImage());
            this.Controls.Add(m_exporterScreen);
            m_keyboardManager.RegisterEvents(RetroHelper.ScreenKind.ExporterScreen, this);
            m_consoleManager.ButtonActivation(ConsoleManager.ActivationTiming.FromMainToExportGame);


            // Power and volume stay disabled until m_exporterScreen_ReturnEvent.
            m_powerSwitch.Enabled = false;
            m_volumeWheel.Enabled = false;


            // ControllKey離れを検知するため
            m_keyboardManager.SetSpecialKeyFlags(false, false);
        }






        /// <summary>
        /// パッチ情報をファイルに保存する。（Ctrl+S）
        /// </summary>
        private void SavePatchGeneral()
        {
            string savePath = string.Empty;
            PatchInfo.CurrentCategory = m_mainScreen.SelectedCategory;
            PatchInfo.CurrentSound = m_mainScreen.SelectedSound;

            // The dialog starts in the remembered sound folder and returns the chosen path. Its
            // returned folder is then replaced below.
            if (RetroHelper.ShowSaveFileDialog(RetroStrings.SavePath_Title, RetroStrings.SavePath_Filter, RetroStrings.SavePath_DefaultExt, PatchInfo.GetDefaultFileName(), m_lastSavedSoundFolder, out m_lastSavedSoundFolder, out savePath))
            {
                // Remembers the folder actually chosen, so the next save starts there.
                m_lastSavedSoundFolder = Path.GetDirectoryName(savePath);
                // SavePatch reports its own write errors in a dialog.
                SavePatch(savePath);
            }

            // ControllKey離れを検知するため
            m_keyboardManager.SetSpecialKeyFlags(false, false);
        }

        /// <summary>
        /// パッチファイルを読み込む作業（Ctrl+O）
        /// </summary>
        private void LoadPatchGeneral()
        {
            string loadPath = string.Empty;
            // With no remembered folder, the open dialog starts in the user's Personal (Documents)
            // folder.
            if (m_lastOpenSoundFolder != string.Empty)
            {
                if (RetroHelper.ShowOpenFileDialog(RetroStrings.LoadPatch_Title, RetroStrings.LoadPatch_Filter, RetroStrings.LoadPatch_DefaultExt, m_lastOpenSoundFolder, out loadPath))
                {
                    // The folder of the chosen file becomes the start folder for the next open.
                    m_lastOpenSoundFolder = Path.GetDirectoryName(loadPath);
                    LoadPatch(loadPath);
                }
            }
            else
            {
                // This branch differs from the one above only in the start folder.
                if (RetroHelper.ShowOpenFileDialog(RetroStrings.LoadPatch_Title, RetroStrings.LoadPatch_Filter, RetroStrings.LoadPatch_DefaultExt, Environment.SpecialFolder.Personal, out loadPath))
                {
                    m_lastOpenSoundFolder = Path.GetDirectoryName(loadPath);
                    LoadPatch(loadPath);
                }
            }

            // ControllKey離れを検知するため
            m_keyboardManager.SetSpecialKeyFlags(false, false);
        }





        /// <summary>
        /// ヘルプを開く
        /// </summary>
        private void OpenHelp()
        {
            // The executing assembly's location gives the folder that holds the manual.
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            // The manual is looked for next to the executable. The system's opener shows it, and
            // failure shows a dialog instead of raising an error.
            string helpPath = Path.Combine(Path.GetDirectoryName(myAssembly.Location), "DSP Retro Manual (EN).pdf");
            try
            {
                // The quotes keep a path with spaces in one piece when it is handed to the system.
                helpPath = "\"" + helpPath + "\"";
                RetroHelper.OpenWithSystem(helpPath);
            }
            catch
            {
                InScreenDialogBox popUpWindow = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, "Not found:\n DSP Retro Manual (EN).pdf", "Warning", InScreenDialogBox.SizeSate.Minimum);
                // Placed using Program.FormLocation, which Load and mouse drags keep current.
                popUpWindow.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, S_ScreenLocation, popUpWindow.Size);
                popUpWindow.ShowDialog();
            }
        }



        #endregion




        #region ------------------------- システムメニューパネル系のメインスクリーンイベントハンドラ -------------------------



        /// <summary>
        /// The attribute names the system menu button this handler answers.
        /// </summary>
        [RetroSystemMenuEvent("Play")]
        private void SystemPlay()
        {
            // Holding Ctrl while pressing Play stops playback instead of starting it.
            if (m_keyboardManager.IsControl)
            {
                // Stops both sound and animation, as Ctrl+Space does.
                m_retroSynthManager.StopPreviousPatch();
                m_mainScreen.StopAnimation();
            }
            else
            {
                this.Play();
            }
        }

        [RetroSystemMenuEvent("All")]
        private void SystemAll()
        {
            // The All button acts only while the main screen is shown.
            if (this.Controls.Contains(m_mainScreen))
            {
                m_mainScreen.AllRandomRange();
            }

        }

        [RetroSystemMenuEvent("Random")]
        private void SystemRandom()
        {
            // Toggles random mode, as the R key does.
            m_consoleManager.SetRandom();
        }

        [RetroSystemMenuEvent("Auto")]
        private void SystemAuuto()
        {
            // Toggles auto mode, as Ctrl+A does.
            m_consoleManager.SetAuto();
        }

        [RetroSystemMenuEvent("Setting")]
        private void SystemSetting()
        {
            // The setting screen is not opened again if it is already shown, but the folder reset
            // below runs either way.
            if (!this.Controls.Contains(m_settingScreen))
            {
                this.SetSettingScreen();
            }

            // Opening the settings resets both remembered save folders to the defaults from
            // Settings.
            m_lastSavedAudioFolder = Program.Settings.DefaultAudioFilesFolder;
            m_lastSavedSoundFolder = Program.Settings.DefaultSoundFolder;
        }

        [RetroSystemMenuEvent("SaveAudio")]
        private void SystemSaveAudio()
        {
            // Unlike Ctrl+W, this path does not require a selected sound.
            this.SaveAudio();
        }

        [RetroSystemMenuEvent("SaveGame")]
        private void SystemSaveGame()
        {
            // Export is not started again while the exporter screen is shown.
            if (!this.Controls.Contains(m_exporterScreen))
            {
                this.ExportToMiddleWare();
            }
        }

        [RetroSystemMenuEvent("SavePatch")]
        private void SystemSavePatch()
        {
            // Unlike Ctrl+S, this path does not require a selected sound.
            this.SavePatchGeneral();
        }

        [RetroSystemMenuEvent("LoadPatch")]
        private void SystemLoadPatch()
        {
            // Same load flow as Ctrl+O, without the main-screen check.
            this.LoadPatchGeneral();
        }

        [RetroSystemMenuEvent("SaveSoft")]
        private void SystemSaveSoft()
        {
            // Starts the external sample editor with a fresh render, as Ctrl+E does.
            this.LanchAudioEditor();
        }

        [RetroSystemMenuEvent("ButtonLeft")]
        private void SystemButtonLeft()
        {
            // The arrow buttons act only while the main screen is shown, using the Ctrl and Shift
            // state held by the keyboard manager.
            if (this.Controls.Contains(m_mainScreen))
            {
                // Ctrl without Shift scrolls the sound list. Ctrl with Shift does nothing, as with
                // the Left key.
                if (m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.SoundScrollingNegative();
                }
                else if (!m_keyboardManager.IsControl && m_keyboardManager.IsShift)
                {
                    m_mainScreen.MoveSliderFromKeyboard(true);
                }
                else if (!m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.MovingSelected(false, false);
                }

            }
        }

        [RetroSystemMenuEvent("ButtonRight")]
        private void SystemButtonRight()
        {
            if (this.Controls.Contains(m_mainScreen))
            {
                // Same modifier rules as SystemButtonLeft, in the positive direction.
                if (m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.SoundScrollingPositive();
                }
                else if (!m_keyboardManager.IsControl && m_keyboardManager.IsShift)
                {
                    m_mainScreen.MoveSliderFromKeyboard(false);
                }
                else if (!m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.MovingSelected(false, true);
                }
            }
        }

        [RetroSystemMenuEvent("ButtonUp")]
        private void SystemButtonUp()
        {
            if (this.Controls.Contains(m_mainScreen))
            {
                // Ctrl without Shift scrolls categories. Unlike Ctrl+Shift+Up on the keyboard,
                // this button does not change the volume.
                if (m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.CategoryScrollingNegative();
                }
                else if (!m_keyboardManager.IsControl && m_keyboardManager.IsShift)
                {
                    m_mainScreen.MoveRandomRangeFromKeyboard(false);
                }
                else if (!m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.MovingSelected(true, false);
                }
            }
        }

        [RetroSystemMenuEvent("ButtonDown")]
        private void SystemButtonDown()
        {
            if (this.Controls.Contains(m_mainScreen))
            {
                // Same modifier rules as SystemButtonUp. Ctrl with Shift does nothing here.
                if (m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.CategoryScrollingPositive();
                }
                else if (!m_keyboardManager.IsControl && m_keyboardManager.IsShift)
                {
                    m_mainScreen.MoveRandomRangeFromKeyboard(true);
                }
                else if (!m_keyboardManager.IsControl && !m_keyboardManager.IsShift)
                {
                    m_mainScreen.MovingSelected(true, true);
                }
            }
        }

        [RetroSystemMenuEvent("Help")]
        private void SystemHelp()
        {
            // Opens the manual, as F1 does.
            this.OpenHelp();
        }



        #endregion

    }
}

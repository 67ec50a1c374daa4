/*
 * Hosts three setting pages in one area and shows one at a time, with the arrow buttons cycling
 * through them. SetParameterFromSettings fills the pages from Program.Settings. OK copies the page
 * values back and raises ReturnEvent, while Cancel only raises ReturnEvent. The screen is never
 * painted on its own: DrawingByGraphics renders it onto the main form's bitmap, and the stored
 * drawing delegate is invoked after a page change so that bitmap is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Retro.CustomControl.Settings;
using Retro.GUI;
using Retro.Helper;

namespace Retro.CustomControl.Screens
{
    public partial class SettingScreen : UserControl, Retro.Data.IRetroCustomControl, Retro.Data.IRetroScreen
    {
        /// <summary>
        /// Handed to the replaced buttons and to every page, and invoked here after page changes,
        /// so the main form redraws this screen.
        /// </summary>
        private Retro.Helper.RetroHelper.MainFormDrawing m_mainformDrawing = null;

        //設定ページ
        private Setting1 m_setting1 = null;
        private Setting2 m_setting2 = null;
        private Setting3 m_setting3 = null;
        /// <summary>
        /// The order here is the page index, which also indexes RetroStrings.SettingScreenPageNames
        /// in ShowPage.
        /// </summary>
        private UserControl[] m_pages = null;
        /// <summary>
        /// ShowPage keeps this within 0..m_pages.Length-1.
        /// </summary>
        private int m_currentPageIndex = 0;

        /// <summary>
        /// Raised by both OK and Cancel, so a handler cannot tell from the event which one was
        /// pressed.
        /// </summary>
        public event SettingScreenReturnEventHandler ReturnEvent;

        public SettingScreen( RetroHelper.MainFormDrawing mainformDrawing )
        {
            InitializeComponent();

            this.m_mainformDrawing = mainformDrawing;
            // Overrides the Black set by InitializeComponent.
            this.BackColor = System.Drawing.Color.Transparent;

            this.m_lblTitle.Text = RetroStrings.SettingScreenTitle;
            this.m_btnOK.Text = RetroStrings.SettingScreenOK;
            this.m_btnCancel.Text = RetroStrings.SettingScreenCancel;
            this.m_lblTitle.Font = RetroHelper.GetFont( RetroNumbers.s_Setting_TitleFontSize );
            this.m_lblKind.Font = RetroHelper.GetFont( RetroNumbers.s_Setting_KindFontSize );
            this.m_btnPrev.Font = RetroHelper.GetFont( RetroNumbers.s_Setting_ArrowButtonFontSize );
            this.m_btnNext.Font = RetroHelper.GetFont( RetroNumbers.s_Setting_ArrowButtonFontSize );
            this.m_btnOK.Font = RetroHelper.GetFont( RetroNumbers.s_Setting_ButtomButtonFontSize );
            this.m_btnCancel.Font = RetroHelper.GetFont( RetroNumbers.s_Setting_ButtomButtonFontSize );

            Dictionary<string, EventHandler> pairs = new Dictionary<string, EventHandler>
            {
                { this.m_btnPrev.Name, new EventHandler( this.m_btnPrev_Click ) },
                { this.m_btnNext.Name, new EventHandler( this.m_btnNext_Click ) },
                { this.m_btnOK.Name, new EventHandler( this.m_btnOK_Click ) },
                { this.m_btnCancel.Name, new EventHandler( this.m_btnCancel_Click ) }
            };
            // Buttons are matched by Name, so the keys must be the controls' Name values. The
            // pages are added to Controls only after this call, so only the screen's own controls
            // are in the collection it receives.
            Retro.Helper.RetroHelper.ReplaceRetroButton( this.Controls, this.m_mainformDrawing, pairs );

            this.m_setting1 = new Setting1( mainformDrawing );
            this.m_setting2 = new Setting2( mainformDrawing );
            this.m_setting3 = new Setting3( mainformDrawing );
            this.m_pages = new UserControl[] { this.m_setting1, this.m_setting2, this.m_setting3 };

            // Every page shares one area between the page-name row and the bottom buttons.
            // Setting1 is designed wider; its right-anchored boxes and buttons follow the resize.
            foreach( UserControl page in this.m_pages )
            {
                page.Location = new Point( 3, 78 );
                page.Size = new Size( 582, 296 );
                page.BackColor = System.Drawing.Color.Transparent;
                this.Controls.Add( page );
            }

            // Hides the second and third pages and sets the page-name label to the first.
            this.ShowPage( 0 );
        }

        /// <summary>
        /// Program.Settingsの値を各ページに反映させる
        /// </summary>
        public void SetParameterFromSettings()
        {
            this.m_setting1.DefaultSoundFolder = Program.Settings.DefaultSoundFolder;
            this.m_setting1.DefaultAudioFileFolder = Program.Settings.DefaultAudioFilesFolder;
            this.m_setting1.EditorPath = Program.Settings.SampleEditor;

            this.m_setting2.ADX2Path = Program.Settings.ADX2Executable;
            this.m_setting2.FMODPath = Program.Settings.FMODExecutable;
            this.m_setting2.WwisePath = Program.Settings.WwiseExecutable;
            this.m_setting2.GameMakerPath = Program.Settings.GameMakerExecutable;
            // The selector lists the exporters in the order of the Exporter enum.
            this.m_setting2.SelectIndex = (int)Program.Settings.DefaultExporter;

            // The setting is a uint and the page property an int, so the value is cast here and
            // cast back in m_btnOK_Click.
            this.m_setting3.NumVariations = (int)Program.Settings.NumVariations;
            this.m_setting3.IsVariationsForGameExportOnly = Program.Settings.VariationsForGameExportOnly;
            this.m_setting3.IsAnimationEnable = Program.Settings.AnimationEnabled;
            this.m_setting3.SkinName = Program.Settings.SkinName;
        }

        public void DrawingByGraphics( Graphics graphics )
        {
            // Renders the screen and its visible page into a temporary bitmap of the screen's
            // size, then draws that at this control's Location on the main form's graphics. A new
            // bitmap is created and disposed on each call.
            using( var bitmap = new Bitmap( this.Width, this.Height ) )
            {
                RetroHelper.DrawToBitmap( this, bitmap, new Rectangle( Point.Empty, this.Size ) );
                graphics.DrawImage( bitmap, new Rectangle( this.Location, bitmap.Size ) );
            }
        }

        public DialogResult ConfirmClose( Point formLocation )
        {
            // Closing from this screen never asks for confirmation.
            return System.Windows.Forms.DialogResult.None;
        }

        public Image GetScreenImage()
        {
            // No image of this screen is offered to the caller.
            return null;
        }

        public void SetBeforeScreenImageBackground( Image beforeScreenImage )
        {
            // Darkens the caller's image in place, as the exporter screen does, and shows it
            // behind the pages.
            using( Graphics graphics = Graphics.FromImage( beforeScreenImage ) )
            {
                // Alpha 225 of 255 covers the image with black at about 88% opacity, leaving the
                // previous screen faintly visible.
                graphics.FillRectangle(
                    new SolidBrush( Color.FromArgb( 225, Color.Black ) ),
                    new Rectangle( Point.Empty, beforeScreenImage.Size ) );
            }

            // Keeps a reference to the caller's darkened image rather than a copy of it.
            this.BackgroundImage = beforeScreenImage;
        }

        /// <summary>
        /// 指定したページだけを表示する
        /// </summary>
        private void ShowPage( int pageIndex )
        {
            // The arrows wrap around, so the index is taken modulo the page count.
            this.m_currentPageIndex = ( pageIndex + this.m_pages.Length ) % this.m_pages.Length;

            for( int i = 0; i < this.m_pages.Length; i++ )
            {
                this.m_pages[i].Visible = ( i == this.m_currentPageIndex );
            }

            // SettingScreenPageNames needs at least as many entries as there are pages.
            this.m_lblKind.Text = RetroStrings.SettingScreenPageNames[this.m_currentPageIndex];
        }

        private void m_btnPrev_Click( object sender, EventArgs e )
        {
            // From page 0 this passes -1, and ShowPage gives (-1 + 3) % 3 = 2, the last page.
            this.ShowPage( this.m_currentPageIndex - 1 );
            // Page visibility changes only show after the main form redraws its bitmap.
            this.m_mainformDrawing.Invoke();
        }

        private void m_btnNext_Click( object sender, EventArgs e )
        {
            // From page 2 this passes 3, and ShowPage gives (3 + 3) % 3 = 0, the first page.
            this.ShowPage( this.m_currentPageIndex + 1 );
            this.m_mainformDrawing.Invoke();
        }

        private void m_btnOK_Click( object sender, EventArgs e )
        {
            // Written to Program.Settings only; Settings.Write saves them when the form closes.
            Program.Settings.DefaultSoundFolder = this.m_setting1.DefaultSoundFolder;
            Program.Settings.DefaultAudioFilesFolder = this.m_setting1.DefaultAudioFileFolder;
            Program.Settings.SampleEditor = this.m_setting1.EditorPath;

            Program.Settings.ADX2Executable = this.m_setting2.ADX2Path;
            Program.Settings.FMODExecutable = this.m_setting2.FMODPath;
            Program.Settings.WwiseExecutable = this.m_setting2.WwisePath;
            Program.Settings.GameMakerExecutable = this.m_setting2.GameMakerPath;
            // The index converts straight to the Exporter enum, the reverse of the cast in
            // SetParameterFromSettings.
            Program.Settings.DefaultExporter = (Retro.Settings.Exporter)this.m_setting2.SelectIndex;

            Program.Settings.NumVariations = (uint)this.m_setting3.NumVariations;
            Program.Settings.VariationsForGameExportOnly = this.m_setting3.IsVariationsForGameExportOnly;
            Program.Settings.AnimationEnabled = this.m_setting3.IsAnimationEnable;
            Program.Settings.SkinName = this.m_setting3.SkinName;

            if( this.ReturnEvent != null )
            {
                // Raised only after every page value has been copied into Program.Settings.
                this.ReturnEvent.Invoke();
            }
        }

        private void m_btnCancel_Click( object sender, EventArgs e )
        {
            // The pages keep the edits, but SetParameterFromSettings refills them before the
            // screen is shown again.
            if( this.ReturnEvent != null )
            {
                this.ReturnEvent.Invoke();
            }
        }
    }
}

/*
 * Lets the user view and choose three paths: the default sounds folder, the default audio files
 * folder and the audio editor executable, each shown in a read-only text box with a browse button.
 * The constructor sets fonts, sizes the buttons and passes their click handlers to
 * RetroHelper.ReplaceRetroButton. Load then copies the stored values from Program.Settings into
 * the text boxes before calling RetroHelper.ReplaceRetroTextBox. Each path is written both to the
 * plain TextBox and, through its Name, to the retro text box, but getters read only the plain
 * TextBox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Retro.GUI;
using Retro.Helper;

namespace Retro.CustomControl.Settings
{
    public partial class Setting1 : UserControl
    {
        /// <summary>
        /// Delegate supplied by the owner in the constructor and invoked after each browse, click
        /// or qualifying mouse event below.
        /// </summary>
        RetroHelper.MainFormDrawing m_mainformDrawing;

        public string DefaultSoundFolder
        {
            get
            {
                return m_txtDefaltSoundsFolder.Text;
            }
            set
            {
                // The getter reads only this plain TextBox, so it must be updated together with
                // the retro copy, which the next line finds by the TextBox's Name; the other two
                // properties follow the same pattern.
                m_txtDefaltSoundsFolder.Text = value;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtDefaltSoundsFolder.Name, value);
            }
        }

        public string DefaultAudioFileFolder
        {
            get
            {
                return m_txtDefaltAudioFilesFolder.Text;
            }
            set
            {
                m_txtDefaltAudioFilesFolder.Text = value;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtDefaltAudioFilesFolder.Name, value);
            }
        }

        public string EditorPath
        {
            get
            {
                return m_txtAudioEditorPath.Text;
            }
            set
            {
                m_txtAudioEditorPath.Text = value;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtAudioEditorPath.Name, value);
            }
        }

        public Setting1(RetroHelper.MainFormDrawing mainformDrawing)
        {
            InitializeComponent();

            m_mainformDrawing = mainformDrawing;

            // These lines override the designer fonts: labels use RetroHelper.GetFont, while text
            // boxes and buttons use the system default font at their own sizes.
            m_lblAudioEditoPath.Font = RetroHelper.GetFont(RetroNumbers.s_Setting1_PathLabelFontSize);
            m_lblAudioFilesFolder.Font = RetroHelper.GetFont(RetroNumbers.s_Setting1_PathLabelFontSize);
            m_lblSoundFolder.Font = RetroHelper.GetFont(RetroNumbers.s_Setting1_PathLabelFontSize);

            m_txtAudioEditorPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting1_PathTextBoxFontSize);
            m_txtDefaltAudioFilesFolder.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting1_PathTextBoxFontSize);
            m_txtDefaltSoundsFolder.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting1_PathTextBoxFontSize);

            m_btnAudioFileFolder.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting1_PathButtonFontSize);
            m_btnEditorPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting1_PathButtonFontSize);
            m_btnSoundFolder.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting1_PathButtonFontSize);

            // Buttons are made square and 5 pixels taller than the path box, so a 15-pixel box
            // gives 20 by 20 buttons. This reads the height after the font is set above, so it
            // must stay after those lines.
            int buttonSize = m_txtAudioEditorPath.Height + 5;
            m_btnAudioFileFolder.Size = new Size(buttonSize, buttonSize);
            m_btnEditorPath.Size = new Size(buttonSize, buttonSize);
            m_btnSoundFolder.Size = new Size(buttonSize, buttonSize);

            // Each key must equal the Name that InitializeComponent gives a button, and each maps
            // to the handler the designer wires to that button's Click.
            Dictionary<string, EventHandler> dic = new Dictionary<string, EventHandler>();
            dic.Add("m_btnSoundFolder", new EventHandler(m_btnSoundFolder_Click));
            dic.Add("m_btnAudioFileFolder", new EventHandler(m_btnAudioFileFolder_Click));
            dic.Add("m_btnEditorPath", new EventHandler(m_btnEditorPath_Click));
            RetroHelper.ReplaceRetroButton(this.Controls, mainformDrawing, dic);
        }

        private void Setting1_Load(object sender, EventArgs e)
        {
            // The stored settings go into the plain text boxes before ReplaceRetroTextBox runs, so
            // the helper receives controls that already hold them. No SetRetroTextBoxText call is
            // made here.
            m_txtDefaltSoundsFolder.Text = Program.Settings.DefaultSoundFolder;
            m_txtDefaltAudioFilesFolder.Text = Program.Settings.DefaultAudioFilesFolder;
            m_txtAudioEditorPath.Text = Program.Settings.SampleEditor;

            RetroHelper.ReplaceRetroTextBox(this.Controls, m_mainformDrawing);
        }

        /* ButtonClickEvent */
        private void m_btnSoundFolder_Click(object sender, EventArgs e)
        {
            string result = string.Empty;
            // The current text is passed in with the description. On a false return, result is
            // ignored and both copies keep their value, but the delegate below is still invoked.
            if (RetroHelper.ShowFolderBrowerDialog(RetroStrings.BrowseSoundFloderDesc, m_txtDefaltSoundsFolder.Text, out result))
            {
                m_txtDefaltSoundsFolder.Text = result;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtDefaltSoundsFolder.Name, result);
            }

            m_mainformDrawing.Invoke();
        }

        private void m_btnAudioFileFolder_Click(object sender, EventArgs e)
        {
            string result = string.Empty;
            if (RetroHelper.ShowFolderBrowerDialog(RetroStrings.BrowseAudioFileFolderDesc, m_txtDefaltAudioFilesFolder.Text, out result))
            {
                m_txtDefaltAudioFilesFolder.Text = result;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtDefaltAudioFilesFolder.Name, result);
            }

            m_mainformDrawing.Invoke();
        }

        private void m_btnEditorPath_Click(object sender, EventArgs e)
        {
            string result = string.Empty;
            // The file dialog gets an empty third argument and the Program Files special folder.
            // As with the folder buttons, a false return leaves the path unchanged.
            if (RetroHelper.ShowOpenFileDialog(
                    RetroStrings.OpenFileDialogTitle_Editor,
                    RetroStrings.OpenFileDialogFilter_EXE,
                    string.Empty,
                    Environment.SpecialFolder.ProgramFiles,
                    out result))
            {
                m_txtAudioEditorPath.Text = result;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtAudioEditorPath.Name, result);
            }

            m_mainformDrawing.Invoke();
        }

        /* MouseEvents */
        private void TextBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a drag with the left button held invokes the delegate; plain hovering does
            // nothing.
            if (e.Button == MouseButtons.Left)
            {
                m_mainformDrawing.Invoke();
            }
        }

        private void TextBox_Click(object sender, EventArgs e)
        {
            m_mainformDrawing.Invoke();
        }

        private void Setting1_Click(object sender, EventArgs e)
        {
            m_mainformDrawing.Invoke();
        }

        private void Setting1_MouseMove(object sender, MouseEventArgs e)
        {
            // This runs on mouse moves over the control's own surface, not over its children. It
            // asks for focus on the label and then invokes the delegate.
            m_lblAudioEditoPath.Focus();
            m_mainformDrawing.Invoke();
        }
    }
}

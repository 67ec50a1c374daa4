/*
 * Collects options for a Wwise export and hands them to whoever subscribes to the OK and Cancel
 * events. The constructor sets fonts on the designer controls and passes them to the
 * RetroHelper.ReplaceRetro calls. From then on, every read, write and enable change goes through
 * RetroHelper lookups by each control's Name, so those names must stay unique and unchanged.
 * Choosing a project file validates it, stores its path in m_options and switches the inputs and
 * OK on or off together. OK copies the input values into m_options before raising OKButtonEvent,
 * and Cancel raises CancelButtonEvent with no options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

using tsugiAudioExporter;

using Retro.CustomControl.Screens;
using Retro.Forms;
using Retro.Helper;
using Retro.GUI;

namespace Retro.CustomControl.Exporters
{
    /// <summary>
    /// Wwise エクスポートの Custom Control クラス
    /// </summary>
    public partial class ExporterWwise : UserControl
    {

        /// <summary>
        /// Callback run with no arguments after visible state changes: in UpdateControls, both
        /// text-changed handlers and the mouse-move handler. It is also passed to every RetroHelper
        /// replacement call in the constructor.
        /// </summary>
        Retro.Helper.RetroHelper.MainFormDrawing m_mainformDrawing;

        /// <summary>
        /// オプションパラメータ
        /// </summary>
        private WWiseOptions m_options = new WWiseOptions();
        /// <summary>
        /// Returns the same instance that ChangeProjectFile fills with ExportPath and the OK
        /// handler fills with the input values. It is also the object passed to OKButtonEvent, so
        /// callers see those writes directly.
        /// </summary>
        public WWiseOptions Options { get { return m_options; } }

        /// <summary>
        /// プロジェクトは選択されているか?
        /// </summary>
        private bool m_bHasValidProject = false;

        /// <summary>
        /// 前回に開いたプロジェクトのパス
        /// </summary>
        private string m_lastOpenProjectFolder = string.Empty;

        /// <summary>
        /// コントロールの絶対位置
        /// </summary>
        private Point m_screenLocation;

        /// <summary>
        /// OK ボタンのイベントハンドラ
        /// </summary>
        public event ChildExporterButtonEventHandler OKButtonEvent;

        /// <summary>
        /// Cancel ボタンのイベントハンドラ
        /// </summary>
        public event ChildExporterButtonEventHandler CancelButtonEvent;

        /// <summary>
        /// コンストラクタ
        /// </summary> 
        /// <param name="mainfromDrawing"></param>
        /// <param name="screenLocation"></param>
        public ExporterWwise(Retro.Helper.RetroHelper.MainFormDrawing mainfromDrawing, Point screenLocation)
        {
            // InitializeComponent must run first because every line below uses the designer
            // fields. The next line overrides the designer's black background.
            InitializeComponent();
            this.BackColor = Color.Transparent;

            // Both are stored before any helper call. The callback is passed to every Replace
            // call, and the screen location is later used to place the warning dialog.
            m_mainformDrawing = mainfromDrawing;
            m_screenLocation = screenLocation;

            SetFont();

            // Makes the browse button a square slightly larger than the path box. For example, a
            // box height of 14 gives a 19 by 19 button. It runs after SetFont so the height
            // reflects the font set there.
            m_btnProjectPath.Size = new Size(m_txtProjectPath.Height + 5, m_txtProjectPath.Height + 5);

            // Maps control Name to click handler for ReplaceRetroButton. The same three handlers
            // are also attached in the designer code. Dictionary.Add throws if two buttons share a
            // Name.
            Dictionary<string, EventHandler> buttonTable = new Dictionary<string, EventHandler>();
            buttonTable.Add(m_btnProjectPath.Name,
                            new EventHandler(m_btnProject_Click));
            buttonTable.Add(m_btnOK.Name,
                            new EventHandler(m_btnOK_Click));
            buttonTable.Add(m_btnCnacel.Name,
                            new EventHandler(m_btnCnacel_Click));
            RetroHelper.ReplaceRetroButton(this.Controls,
                                           m_mainformDrawing,
                                           buttonTable);

            // Fills the items and picks the default selection from m_options before the list box
            // is handed to ReplaceRetroListBox below.
            InitializeListBox();

            Dictionary<string, string[]> listBoxTable = new Dictionary<string, string[]>();
            // Uses the same string array that InitializeListBox loads, so item order and index
            // stay aligned.
            listBoxTable.Add(m_lbxContainerType.Name, RetroStrings.WwiseExport_ContainerType);
            RetroHelper.ReplaceRetroListBox(this.Controls,
                                            m_mainformDrawing,
                                            listBoxTable);

            // The numeric, check box and text box calls get no per-control table and are passed
            // the whole Controls collection.
            RetroHelper.ReplaceRetroNumericUpDown(this.Controls,
                                                  m_mainformDrawing);

            RetroHelper.ReplaceRetroCheckBox(this.Controls,
                                             m_mainformDrawing);

            RetroHelper.ReplaceRetroTextBox(this.Controls,
                                            m_mainformDrawing);
        }

        /// <summary>
        /// プロジェクト選択後の動作
        /// </summary>
        /// <param name="fileName"></param>
        private void AfterSelectiongProject(string fileName)
        {
            // The folder is saved before validation, so even a rejected file changes where the
            // next open dialog starts.
            m_lastOpenProjectFolder = Path.GetDirectoryName(fileName);

            // An invalid file shows a warning and returns early, leaving m_options, the path text
            // and m_bHasValidProject as they were.
            if (!WwiseUtils.IsValidProject(fileName))
            {
                InScreenDialogBox inScreenDialog = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning,
                                                                         RetroStrings.WwiseExport_NotWwiseProj,
                                                                         RetroStrings.PopUpWindowTitle_Error,
                                                                         InScreenDialogBox.SizeSate.Minimum);
                // The dialog is positioned from the main form location and this control's screen
                // location. It is disposed once the modal call returns.
                inScreenDialog.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation,
                                                                                    m_screenLocation,
                                                                                    inScreenDialog.Size);
                inScreenDialog.ShowDialog();
                inScreenDialog.Dispose();
                return;
            }

            // ChangeProjectFile checks the file again, which is harmless here because the file was
            // just found valid.
            ChangeProjectFile(fileName);
        }

        /// <summary>
        /// Container Type の ListBox を初期化
        /// </summary>
        private void InitializeListBox()
        {
            foreach (string type in RetroStrings.WwiseExport_ContainerType)
            {
                m_lbxContainerType.Items.Add(type);
            }

            // The enum value is cast to an int index, so the enum's order must match the order of
            // WwiseExport_ContainerType. A value outside the item range makes the SelectedIndex
            // setter throw ArgumentOutOfRangeException.
            m_lbxContainerType.SelectedIndex = (int)(m_options.TypeOfContainer);
        }

        /// <summary>
        /// 現在選択されているプロジェクトを変更
        /// </summary>
        /// <param name="fileName"></param>
        private void ChangeProjectFile(string fileName)
        {
            // This is the only place that sets m_bHasValidProject. An invalid file clears the flag
            // but keeps the earlier ExportPath and displayed path.
            if (WwiseUtils.IsValidProject(fileName))
            {
                this.m_options.ExportPath = fileName;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtProjectPath.Name, fileName);
                m_bHasValidProject = true;
            }
            else
            {
                m_bHasValidProject = false;
            }

            // Runs in both branches so the enabled state always follows the flag.
            UpdateControls();
        }

        /// <summary>
        /// コントロールの状態更新
        /// </summary>
        private void UpdateControls()
        {
            // The list box, the three numeric boxes, both name boxes and OK are switched by the
            // one flag. The designer starts all of them disabled, so they stay off until a valid
            // project is chosen. The browse button, check box and Cancel are never switched here.
            RetroHelper.RetroListBoxIsActivating(this.Controls,
                                                 m_lbxContainerType.Name,
                                                 m_bHasValidProject);
            RetroHelper.RetroRetroNumericUpDownIsActivating(this.Controls,
                                                            m_nudDefaultVoiceVolume.Name,
                                                            m_bHasValidProject);
            RetroHelper.RetroRetroNumericUpDownIsActivating(this.Controls,
                                                            m_nudDefaultVoicePitch.Name,
                                                            m_bHasValidProject);
            RetroHelper.RetroRetroNumericUpDownIsActivating(this.Controls,
                                                            m_nudDefaultVoiceLowpass.Name,
                                                            m_bHasValidProject);
            RetroHelper.RetroTextBoxActivating(this.Controls,
                                               m_txtWorkUnitName.Name,
                                               m_bHasValidProject);
            RetroHelper.RetroTextBoxActivating(this.Controls,
                                               m_txtContainerName.Name,
                                               m_bHasValidProject);
            RetroHelper.RetroButtonIsActivating(this.Controls,
                                                m_btnOK.Name,
                                                m_bHasValidProject);
            // Runs once, after all seven state changes.
            m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// フォントを設定する。
        /// </summary>
        private void SetFont()
        {
            // 
            // m_lblPojectPath
            // 
            m_lblPojectPath.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_ProjectPathLabelFontSize);
            // Labels and buttons take RetroHelper.GetFont, while the input controls take
            // RetroHelper.GetSystemDefaultFont. Each size comes from a RetroNumbers constant.
            m_txtProjectPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_ProjectPathTextFontSize);
            m_btnProjectPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_ProjectPathButtonFontSize);

            // 
            // m_lblAssetsOrganization
            // 
            m_lblAssetsOrganization.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationTitleLabelFontSize);

            // 
            // m_lblWorkUnitName
            // 
            m_lblWorkUnitName.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationChildLabelFontSize);
            m_txtWorkUnitName.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationTextBoxFontSize);
            // 
            // m_lblContainerName
            // 
            m_lblContainerName.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationChildLabelFontSize);
            m_txtContainerName.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationTextBoxFontSize);

            // 
            // m_lblContainerType
            // 
            m_lblContainerType.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationChildLabelFontSize);
            m_lbxContainerType.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationRetroSelectorLabelFontSize);
            // Tag carries a second font built from the ButtonFontSize constant, alongside the text
            // font. The three numeric boxes below follow the same pattern.
            m_lbxContainerType.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_AssetsOrganizationRetroSelectorButtonFontSize);

            // 
            // m_lblSoundProperties
            // 
            m_lblSoundProperties.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_SoundPropertiesTitleLabelFontSize);

            // 
            // m_lblDefaultVoiceVolume
            // 
            m_lblDefaultVoiceVolume.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_SoundPropertiesChildLabelFontSize);
            m_lbldB.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_SoundPropertiesUnitLabelFontSize);
            // 
            // m_nudDefaultVoiceVolume
            // 
            m_nudDefaultVoiceVolume.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_SoundPropertiesNUDTextFontSize);
            m_nudDefaultVoiceVolume.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_SoundPropertiesNUDButtonFontSize);

            // 
            // m_lblDefaultVoicePitch
            // 
            m_lblDefaultVoicePitch.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_SoundPropertiesChildLabelFontSize);
            m_lblCents.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_SoundPropertiesUnitLabelFontSize);
            // 
            // m_nudDefaultVoicePitch
            // 
            m_nudDefaultVoicePitch.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_SoundPropertiesNUDTextFontSize);
            m_nudDefaultVoicePitch.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_SoundPropertiesNUDButtonFontSize);

            // 
            // m_lblDefaultVoiceLowpass
            // 
            m_lblDefaultVoiceLowpass.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_SoundPropertiesChildLabelFontSize);
            m_lblPercentage.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_SoundPropertiesUnitLabelFontSize);
            // 
            // m_nudDefaultVoiceLowpass
            // 
            m_nudDefaultVoiceLowpass.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_SoundPropertiesNUDTextFontSize);
            m_nudDefaultVoiceLowpass.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterWwise_SoundPropertiesNUDButtonFontSize);

            // 
            // m_cbRunWwise
            // 
            m_cbRunWwise.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_RetroCheckBoxFontSize);

            // 
            // m_btnOK
            // 
            m_btnOK.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_ButtonFontSize);

            // 
            // m_btnCnacel
            // 
            m_btnCnacel.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterWwise_ButtonFontSize);
        }
        #region Event Handler
        /// <summary>
        /// Project の選択ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnProject_Click(object sender, EventArgs e)
        {
            // An empty string means no project has been picked yet. The two branches differ only
            // in the start folder: the last project folder, or else the Personal special folder.
            if (m_lastOpenProjectFolder != string.Empty)
            {
                // 前回開いたプロジェクトの folder があればそこから開く
                string selectedFilePath = string.Empty;
                if (RetroHelper.ShowOpenFileDialog(
                    RetroStrings.WwiseExport_OFD_Title,
                    RetroStrings.WwiseExport_OFD_Filter,
                    RetroStrings.WwiseExport_OFD_DefaultExt,
                    m_lastOpenProjectFolder,
                    out selectedFilePath))
                {
                    // AfterSelectiongProject runs only when the dialog helper reports a selection,
                    // so a cancelled dialog leaves everything as it was.
                    AfterSelectiongProject(selectedFilePath);
                }
            }
            else
            {
                // 前回開いたプロジェクトの folder がない場合はマイドキュメントから
                string selectedFilePath = string.Empty;
                if (RetroHelper.ShowOpenFileDialog(
                    RetroStrings.WwiseExport_OFD_Title,
                    RetroStrings.WwiseExport_OFD_Filter,
                    RetroStrings.WwiseExport_OFD_DefaultExt,
                    Environment.SpecialFolder.Personal,
                    out selectedFilePath))
                {
                    AfterSelectiongProject(selectedFilePath);
                }
            }
        }

        /// <summary>
        /// WorkUnit Name の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtWorkUnitName_TextChanged(object sender, EventArgs e)
        {
            // Typing only triggers a redraw. The text is read when OK is pressed.
            m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// Container Name の変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtContainerName_TextChanged(object sender, EventArgs e)
        {
            // Same as the work unit box: redraw only, with the value read on OK.
            m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// OK ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // The as-cast gives null unless the sender is a RetroButton. The designer-wired click
            // from the plain Button therefore does nothing, and only calls that send a RetroButton
            // reach the code below.
            RetroButton btn = sender as RetroButton;
            if (null != btn)
            {
                // An inactive button, which means no valid project is selected, sets no options
                // and raises no event.
                if (btn.IsActive)
                {
                    // 各種設定値を、this.m_options 内の各メンバへセットする。
                    m_options.DefaultVoiceVolume
                        = (float)RetroHelper.GetRetroNumeriUpDownValue(this.Controls,
                                                                       m_nudDefaultVoiceVolume.Name);
                    // The designer limits the volume box to -96 through 12 in steps of 3. Pitch is
                    // limited to -2400 through 2400 in steps of 100. Lowpass keeps the
                    // NumericUpDown default range of 0 through 100.
                    m_options.DefaultVoicePitch
                        = (int)RetroHelper.GetRetroNumeriUpDownValue(this.Controls,
                                                                     m_nudDefaultVoicePitch.Name);
                    m_options.DefaultVoiceLPF
                        = (short)RetroHelper.GetRetroNumeriUpDownValue(this.Controls,
                                                                       m_nudDefaultVoiceLowpass.Name);
                    m_options.RunEditorAfterExport
                        = RetroHelper.CheckRetroCheckBoxSelected(this.Controls,
                                                                 m_cbRunWwise.Name);
                    // The selected index is cast straight to the enum, matching the index mapping
                    // used in InitializeListBox.
                    m_options.TypeOfContainer
                        = (WWiseOptions.ContainerType)RetroHelper.GetRetroListBoxSelectedIndex(this.Controls,
                                                                                               m_lbxContainerType.Name);
                    m_options.NewWorkUnitName
                        = RetroHelper.GetRetroTextBoxText(this.Controls,
                                                          m_txtWorkUnitName.Name);
                    m_options.ContainerName
                        = RetroHelper.GetRetroTextBoxText(this.Controls,
                                                          m_txtContainerName.Name);

                    // The event fires only when it has subscribers. It passes m_options itself
                    // rather than a copy of its values.
                    if (null != OKButtonEvent)
                    {
                        OKButtonEvent(DialogResult.OK, m_options);
                    }
                }
            }
        }

        /// <summary>
        /// Cancel ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnCnacel_Click(object sender, EventArgs e)
        {
            if (null != CancelButtonEvent)
            {
                // Cancel passes null for the options and leaves m_options as it was, including any
                // values set by an earlier OK.
                CancelButtonEvent(DialogResult.Cancel, null);
            }
        }

        /// <summary>
        /// コントロールにマウスが入った時： DPIやコントロールのサブレクラスの関係上、おまじない的に用意
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExporterWwise_MouseMove(object sender, MouseEventArgs e)
        {
            // Each mouse move over the control tries to focus the Assets Organization label. The
            // focus call and the redraw are skipped while that label already reports focus.
            if (!m_lblAssetsOrganization.Focused)
            {
                m_lblAssetsOrganization.Focus();
                m_mainformDrawing.Invoke();
            }
        }
        #endregion
    }
}

/*
 * Collects FMOD Studio export settings from the user and returns them in an FMODStudioOptions
 * instance. The constructor styles the designer controls, fills their lists from m_options, and
 * hands them to the RetroHelper.ReplaceRetro* helpers; from then on every control is reached by
 * its Name through RetroHelper. Picking a project file validates it and fills the bank, audio
 * folder and event folder selectors. UpdateControls enables or disables controls from three flags:
 * a valid project, and two set by the export mode selector. OK copies the control values into
 * m_options and raises OKButtonEvent; Cancel raises CancelButtonEvent with no options.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Retro.Helper;
using Retro.GUI;
using tsugiAudioExporter;
using System.Linq;
using Retro.Forms;
using Retro.CustomControl.Screens;


namespace Retro.CustomControl.Exporters
{
    public partial class ExporterFMOD : System.Windows.Forms.UserControl
    {
        #region {init}
        /// <summary>
        /// The order of the steps matters. Fonts, Tag fonts, list items, selected indexes and the
        /// event name are all set on the designer controls before the matching ReplaceRetro* call
        /// runs, so those values are already in place when each control is handed over.
        /// </summary>
        public ExporterFMOD(RetroHelper.MainFormDrawing mainformDrawing, Point screenLocation)
        {
            InitializeComponent();
            BackColor = Color.Transparent;

            m_mainformDrawing = mainformDrawing;
            m_screenLocation = screenLocation;

            SetFont();

            // Makes the browse button a square that tracks the text box height; a 13-pixel-high
            // text box gives an 18 by 18 button.
            m_btnProjectPath.Size = new Size(m_txtProjectPath.Height + 5, m_txtProjectPath.Height + 5);

            // Keys are control names, so each name may appear only once; Dictionary.Add throws on
            // a duplicate name.
            Dictionary<string, EventHandler> nameHandlerPairs = new Dictionary<string, EventHandler>();
            nameHandlerPairs.Add(m_btnProjectPath.Name, new EventHandler(m_btnOpenProject_Click));
            nameHandlerPairs.Add(m_btnOK.Name, new EventHandler(m_btnOK_Click));
            nameHandlerPairs.Add(m_btnCnacel.Name, new EventHandler(m_btnCnacel_Click));
            RetroHelper.ReplaceRetroButton(Controls, m_mainformDrawing, nameHandlerPairs);

            InitializeListBoxes();
            Dictionary<string, string[]> retroListBoxNameItemsPair = new Dictionary<string, string[]>();
            retroListBoxNameItemsPair.Add(m_lbxExportMode.Name, RetroStrings.FMODExport_ExportMode);
            retroListBoxNameItemsPair.Add(m_lbxLooping.Name, RetroStrings.FMODExport_Looping);
            retroListBoxNameItemsPair.Add(m_lbxClipColor.Name, RetroStrings.FMODExport_ClipColor);
            RetroHelper.ReplaceRetroListBox(Controls, m_mainformDrawing, retroListBoxNameItemsPair);

            // m_options is created at its declaration, so this shows the default event name of a
            // new FMODStudioOptions.
            m_txtEventName.Text = m_options.EventName;

            RetroHelper.ReplaceRetroNumericUpDown(Controls, m_mainformDrawing);
            RetroHelper.ReplaceRetroCheckBox(Controls, m_mainformDrawing);
            RetroHelper.ReplaceRetroTextBox(Controls, m_mainformDrawing);

            //Checking for Export Mode Change
            foreach (Control c in Controls)
            {
                // Only the first RetroSelector whose name matches gets the handler, and the return
                // also ends the constructor. If none matches, nothing subscribes, m_bHasEvent
                // keeps its initial true, and m_bHasEventName stays false.
                if (c is RetroSelector && c.Name == m_lbxExportMode.Name)
                {
                    RetroSelector rlb = c as RetroSelector;
                    rlb.SelectIndexChanged += new RLBSelectIndexChanged(rlbExportMode_SelectIndexChanged);
                    return;
                }
            }
        }
        #endregion

        #region {local variables}
        RetroHelper.MainFormDrawing m_mainformDrawing;
        /// <summary>
        /// While this is empty, the open dialog starts in the user's Personal folder instead.
        /// </summary>
        private string m_lastOpenProjectFolder = string.Empty;
        private bool m_bHasValidProject = false;
        private bool m_bHasEventName = false;
        private FMODStudioOptions m_options = new FMODStudioOptions();
        /// <summary>
        /// Starts true, so event controls follow the project flag alone until the export mode
        /// selector first reports a change.
        /// </summary>
        private bool m_bHasEvent = true;
        private Point m_screenLocation;
        #endregion

        #region {properties}
        /// <summary>
        /// Setting this replaces the instance that OK fills in. The lists and the event name were
        /// read from the earlier instance in the constructor, so the controls do not show the new
        /// values.
        /// </summary>
        public FMODStudioOptions Options
        {
            get { return m_options; }
            set { m_options = value; }
        }
        #endregion

        /// <summary>
        /// The folder is remembered even when the file turns out not to be a project. On an invalid
        /// file a warning is shown inside the screen area and the method returns, so the current
        /// project path, lists and flags stay as they were.
        /// </summary>
        private void AfterSelectionProject(string fileName)
        {
            m_lastOpenProjectFolder = System.IO.Path.GetDirectoryName(fileName);
            if (!FMODStudioUtils.IsValidProject(fileName))
            {
                InScreenDialogBox box = new InScreenDialogBox(InScreenDialogBox.MessageType.Warning, RetroStrings.FMODExport_NotFMODProj, RetroStrings.PopUpWindowTitle_Error, InScreenDialogBox.SizeSate.Minimum);
                box.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, m_screenLocation, box.Size);
                box.ShowDialog();
                box.Dispose();
                return;
            }

            ChangeProjectFile(fileName);
        }

        /// <summary>
        /// Validates the file again. On success it stores the path as ExportPath, shows it, and
        /// refills the three folder and bank selectors from the project. On failure it only clears
        /// m_bHasValidProject. UpdateControls runs in both cases.
        /// </summary>
        private void ChangeProjectFile(string fileName)
        {

            if (FMODStudioUtils.IsValidProject(fileName))
            {
                m_options.ExportPath = fileName;
                RetroHelper.SetRetroTextBoxText(Controls, m_txtProjectPath.Name, fileName);
                UpdateRetroListBoxItems(m_lbxAudioBinFolder.Name, FMODStudioUtils.GetAudioFolders(fileName));
                UpdateRetroListBoxItems(m_lbxDistinationBnk.Name, FMODStudioUtils.GetBanks(fileName));
                UpdateRetroListBoxItems(m_lbxEventFolder.Name, FMODStudioUtils.GetEventFolders(fileName));
                m_bHasValidProject = true;

            }
            else
            {
                m_bHasValidProject = false;
            }
            UpdateControls();
        }

        /// <summary>
        /// Worked example with a valid project. If export mode index 0 is selected, m_bHasEvent is
        /// false, so bank, event folder, clip color, looping, volume and pitch are disabled, while
        /// export mode, audio bin folder and OK stay enabled. Index 1 also enables the event
        /// controls. Index 2 or higher also enables the event name. Without a valid project,
        /// everything is disabled.
        /// </summary>
        private void UpdateControls()
        {
            RetroHelper.RetroListBoxIsActivating(Controls, m_lbxDistinationBnk.Name, m_bHasEvent & m_bHasValidProject);
            RetroHelper.RetroListBoxIsActivating(Controls, m_lbxEventFolder.Name, m_bHasEvent & m_bHasValidProject);
            RetroHelper.RetroListBoxIsActivating(Controls, m_lbxExportMode.Name, m_bHasValidProject);
            RetroHelper.RetroListBoxIsActivating(Controls, m_lbxAudioBinFolder.Name, m_bHasValidProject);
            RetroHelper.RetroListBoxIsActivating(Controls, m_lbxClipColor.Name, m_bHasEvent & m_bHasValidProject);
            RetroHelper.RetroListBoxIsActivating(Controls, m_lbxLooping.Name, m_bHasEvent & m_bHasValidProject);

            RetroHelper.RetroRetroNumericUpDownIsActivating(Controls, m_nudVolume.Name, m_bHasEvent & m_bHasValidProject);
            RetroHelper.RetroRetroNumericUpDownIsActivating(Controls, m_nudPitch.Name, m_bHasEvent & m_bHasValidProject);

            RetroHelper.RetroTextBoxActivating(Controls, m_txtEventName.Name, m_bHasEventName & m_bHasValidProject);

            RetroHelper.RetroButtonIsActivating(Controls, m_btnOK.Name, m_bHasValidProject);

            // Runs the main-form drawing callback so the new enabled states are painted.
            m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// Every selector with a matching name is updated, not only the first. Items are the
        /// dictionary keys in sorted order, and the Guid values are dropped. With an empty
        /// dictionary the list is cleared of items and no index is selected.
        /// </summary>
        private void UpdateRetroListBoxItems(string name, SortedDictionary<string, Guid> folders)
        {
            foreach (Control c in Controls)
            {
                if (c is RetroSelector && c.Name == name)
                {
                    RetroSelector rlb = c as RetroSelector;
                    rlb.SetNewItemList(folders.Keys.ToArray());
                    if (folders.Keys.Count > 0)
                    {
                        rlb.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The selected indexes come from casts of option values, so the order of each RetroStrings
        /// array must match its enum. For looping, false gives 0 and true gives 1. An index past
        /// the end of an array throws ArgumentOutOfRangeException.
        /// </summary>
        private void InitializeListBoxes()
        {
            foreach (string strExportMode in RetroStrings.FMODExport_ExportMode)
            {
                m_lbxExportMode.Items.Add(strExportMode);
            }
            m_lbxExportMode.SelectedIndex = (int)m_options.GenerationMode;

            foreach (string strLooping in RetroStrings.FMODExport_Looping)
            {
                m_lbxLooping.Items.Add(strLooping);
            }
            m_lbxLooping.SelectedIndex = Convert.ToInt16(m_options.SettingsSingleSound.Looping);

            foreach (string strClipColor in RetroStrings.FMODExport_ClipColor)
            {
                m_lbxClipColor.Items.Add(strClipColor);
            }
            m_lbxClipColor.SelectedIndex = (int)m_options.EventClipColor;

        }

        /// <summary>
        /// Labels, the check box and the buttons use RetroHelper.GetFont. The path box, browse
        /// button, event name box, selectors and numeric boxes use
        /// RetroHelper.GetSystemDefaultFont. For selectors and numeric boxes, Tag holds a second
        /// font, sized by the matching *ButtonFontSize value.
        /// </summary>
        private void SetFont()
        {
            m_lblProjectPath.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_ProjectPathLabelFontSize);
            m_lblAssetsOrganization.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationTitleLabelFontSize);
            m_lblExportMode.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationChildLabelFontSize);
            m_lblDestinationBnk.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationChildLabelFontSize);
            m_lblAudioBinFolder.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationChildLabelFontSize);
            m_lblEventFolder.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationChildLabelFontSize);
            m_lblEventPropaties.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesTitleLabelFontSize);
            m_lblEventName.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesChildLabelFontSize);
            m_lblVolume.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesChildLabelFontSize);
            m_lbldB.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesUnitLabelFontSize);
            m_lblPitch.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesChildLabelFontSize);
            m_lblSemitones.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesUnitLabelFontSize);
            m_lblLooping.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesChildLabelFontSize);
            m_lblClipColor.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_EventPropertiesChildLabelFontSize);
            m_cbRunFMODStudio.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_RetroCheckBoxFontSize);
            m_btnOK.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_ButtonFontSize);
            m_btnCnacel.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterFMOD_ButtonFontSize);

            m_txtProjectPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_ProjectPathTextBoxFontSize);
            m_btnProjectPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_ProjectPathButtonFontSize);

            m_lbxExportMode.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorLabelFontSize);
            m_lbxExportMode.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorButtonFontSize);

            m_lbxDistinationBnk.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorLabelFontSize);
            m_lbxDistinationBnk.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorButtonFontSize);

            m_lbxAudioBinFolder.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorLabelFontSize);
            m_lbxAudioBinFolder.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorButtonFontSize);

            m_lbxEventFolder.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorLabelFontSize);
            m_lbxEventFolder.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_AssetsOrganizationRetroSelectorButtonFontSize);

            m_txtEventName.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesNameTextLabelFontSize);

            m_nudVolume.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesNUDTextFontSize);
            m_nudVolume.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesNUDButtonFontSize);

            m_nudPitch.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesNUDTextFontSize);
            m_nudPitch.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesNUDButtonFontSize);

            m_lbxLooping.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesRetroSelectorLabelFontSize);
            m_lbxLooping.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesRetroSelectorButtonFontSize);

            m_lbxClipColor.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesRetroSelectorLabelFontSize);
            m_lbxClipColor.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterFMOD_EventPropertiesRetroSelectorButtonFontSize);


        }
        #region {Events}
        /// <summary>
        /// OKButtonEvent receives DialogResult.OK with m_options; CancelButtonEvent receives
        /// DialogResult.Cancel with null.
        /// </summary>
        public event ChildExporterButtonEventHandler OKButtonEvent;
        public event ChildExporterButtonEventHandler CancelButtonEvent;
        #endregion

        /// <summary>
        /// Reopens in the folder of the last chosen file if there is one, otherwise in the Personal
        /// folder. A cancelled dialog does nothing.
        /// </summary>
        private void m_btnOpenProject_Click(object sender, EventArgs e)
        {
            string fileName = string.Empty;

            if (m_lastOpenProjectFolder != string.Empty)
            {
                if (RetroHelper.ShowOpenFileDialog(
                        RetroStrings.FMODExport_OFD_Title, 
                        RetroStrings.FMODExport_OFD_Filter, 
                        RetroStrings.FMODExport_OFD_DefaultExt, m_lastOpenProjectFolder, out fileName))
                {
                    AfterSelectionProject(fileName);
                }
            }
            else
            {
                if (RetroHelper.ShowOpenFileDialog(
                    RetroStrings.FMODExport_OFD_Title, 
                    RetroStrings.FMODExport_OFD_Filter, 
                    RetroStrings.FMODExport_OFD_DefaultExt, Environment.SpecialFolder.Personal, out fileName))
                {
                    AfterSelectionProject(fileName);
                }
            }
        }

        /// <summary>
        /// A click counts only when the sender is a RetroButton with IsActive true; UpdateControls
        /// ties that state to m_bHasValidProject.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            RetroButton retroButton = sender as RetroButton;

            if (retroButton != null && retroButton.IsActive)
            {
                // Every field is written, including those whose controls are disabled for the
                // current export mode. The cast indexes rely on the same list order as
                // InitializeListBoxes, and looping index 1 means true.
                m_options.GenerationMode = (FMODStudioOptions.Mode)RetroHelper.GetRetroListBoxSelectedIndex(Controls, m_lbxExportMode.Name);
                m_options.BankName = RetroHelper.GetRetroListBoxSelectedItem(Controls, m_lbxDistinationBnk.Name);
                m_options.EventFolderName = RetroHelper.GetRetroListBoxSelectedItem(Controls, m_lbxEventFolder.Name);
                m_options.AudioFolderName = RetroHelper.GetRetroListBoxSelectedItem(Controls, m_lbxAudioBinFolder.Name);
                m_options.EventClipColor = (FMODStudioOptions.ClipColor)RetroHelper.GetRetroListBoxSelectedIndex(Controls, m_lbxClipColor.Name);
                // The numeric values come back as decimals and are narrowed to float, for example
                // -80 dB or +24 semitones.
                m_options.SettingsSingleSound.Volume = (float)RetroHelper.GetRetroNumeriUpDownValue(Controls, m_nudVolume.Name);
                m_options.SettingsSingleSound.Pitch = (float)RetroHelper.GetRetroNumeriUpDownValue(Controls, m_nudPitch.Name);
                m_options.SettingsSingleSound.Looping = RetroHelper.GetRetroListBoxSelectedIndex(Controls, m_lbxLooping.Name) == 1 ? true : false;
                m_options.RunEditorAfterExport = RetroHelper.CheckRetroCheckBoxSelected(Controls, m_cbRunFMODStudio.Name);
                m_options.EventName = RetroHelper.GetRetroTextBoxText(Controls, m_txtEventName.Name);

                if (OKButtonEvent != null)
                {
                    OKButtonEvent(DialogResult.OK, m_options);
                }
            }
        }

        /// <summary>
        /// Raises the cancel event only. m_options keeps whatever the last OK wrote into it.
        /// </summary>
        private void m_btnCnacel_Click(object sender, EventArgs e)
        {
            if (CancelButtonEvent != null)
            {
                CancelButtonEvent(DialogResult.Cancel, null);
            }
        }

        /// <summary>
        /// Index 0 turns off both event flags, index 1 turns on events only, and 2 or higher turns
        /// on both. An index of -1 keeps the flags but still refreshes the controls.
        /// </summary>
        private void rlbExportMode_SelectIndexChanged(int selectedIndex)
        {
            if (selectedIndex != -1)
            {
                m_bHasEvent = selectedIndex == 0 ? false : true;
                m_bHasEventName = selectedIndex > 1 ? true : false;
            }
            UpdateControls();
        }

        /// <summary>
        /// On each mouse move where the section title label does not report focus, the control asks
        /// to focus that label and then redraws the main form.
        /// </summary>
        private void ExporterFMOD_MouseMove(object sender, MouseEventArgs e)
        {
            if (!m_lblAssetsOrganization.Focused)
            {
                m_lblAssetsOrganization.Focus();
                m_mainformDrawing.Invoke();
            }
        }
    }
}

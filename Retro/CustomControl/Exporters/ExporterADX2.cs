/*
 * A user control that gathers settings for an ADX2 export and hands them to whoever listens to its
 * OK and Cancel events. The constructor builds the designer controls, fills them from an
 * ADX2Options object and passes them to the RetroHelper.ReplaceRetro* helpers. After that it
 * reaches every control through RetroHelper by the designer control's Name. Picking a project file
 * runs m_btnProject_Click, then AfterSelectingProject, then ChangeProjectFile, then
 * UpdateControls. Two flags, m_bHasValidProject and m_bHasCues, decide which controls are enabled.
 * OK copies the control values into m_options and raises OKButtonEvent.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Retro.Forms;
using Retro.Helper;
using Retro.GUI;
using Retro.CustomControl.Screens;
using tsugiAudioExporter;

#endregion

namespace Retro.CustomControl.Exporters
{
	public partial class ExporterADX2 : UserControl
	{
        #region Variable Declarations

        /// <summary>
        /// Delegate called through Invoke after each change of enablement, text or focus, so the
        /// main form redraws.
        /// </summary>
        private Helper.RetroHelper.MainFormDrawing m_mainformDrawing;
        ///<summary>Can we press OK button</summary>
        private bool m_bHasValidProject;

        /// <summary>
        /// True when the "object created" selection has a nonzero index. Index 0 means false.
        /// Together with m_bHasValidProject it gates every cue property control.
        /// </summary>
        private bool m_bHasCues;
        /// <summary>
        /// Used only to place the in-screen warning dialog that is shown for an invalid project
        /// file.
        /// </summary>
        private Point m_screenLocation;

        private ADX2Options m_options = new ADX2Options();
        /// <summary>
        /// Static, so it is shared by every ExporterADX2 instance and kept after this control goes
        /// away. It is assigned when OK is accepted.
        /// </summary>
        private static ADX2Options s_lastOptions = new ADX2Options();

        /// <summary>
        /// Empty until the first file is chosen. While empty, the open dialog starts in the
        /// Personal folder.
        /// </summary>
        private string m_lastOpenProjectFolder = string.Empty;
        
        #endregion

        #region Delegates, Events

        /// <summary>
        /// Raised with DialogResult.OK and the filled options. CancelButtonEvent is raised with
        /// DialogResult.Cancel and null options.
        /// </summary>
        public event ChildExporterButtonEventHandler OKButtonEvent;
        public event ChildExporterButtonEventHandler CancelButtonEvent;

        #endregion

        #region Properties

        /// <summary>
        /// The controls read m_options only in the constructor. Setting a new object later does not
        /// refresh what the controls show.
        /// </summary>
        public ADX2Options Options
        {
            get { return m_options; }
            set { m_options = value; }
        }

        #endregion

		public ExporterADX2(RetroHelper.MainFormDrawing mainformDrawing, Point screenLocation)
		{
			InitializeComponent();
			// Overrides the Black background that InitializeComponent sets.
			BackColor = Color.Transparent;

            m_mainformDrawing = mainformDrawing;
            m_screenLocation = screenLocation;

            SetFont();
            // Must follow SetFont, because the button size comes from the text box height under
            // its new font.
            ResetButtonSize();

            // Handlers are keyed by control Name, the same key the helper receives. The designer
            // has already attached these handlers to the plain buttons' Click events.
            Dictionary<string, EventHandler> eventHandlers = new Dictionary<string,EventHandler>();
            eventHandlers.Add(m_btnProject.Name, new EventHandler(m_btnProject_Click));
            eventHandlers.Add(m_btnOK.Name, new EventHandler(m_btnOK_Click));
            eventHandlers.Add(m_btnCnacel.Name, new EventHandler(m_btnCnacel_Click));
            RetroHelper.ReplaceRetroButton(this.Controls, mainformDrawing, eventHandlers);

            // Items and selected indexes are set on the designer list boxes before those boxes are
            // passed to ReplaceRetroListBox.
            InitializeListBoxes();

            // ListBox edit
            Dictionary<string, string[]> listBoxStrings = new Dictionary<string, string[]>();
            listBoxStrings.Add(m_lbxObjCreated.Name, RetroStrings.ADX2Export_ObjCreatedItems);
            listBoxStrings.Add(m_lbxCueType.Name, RetroStrings.ADX2Export_CueType);
            listBoxStrings.Add(m_lbxVoiceBehaviour.Name, RetroStrings.ADX2Export_VoiceBehaviour);
            RetroHelper.ReplaceRetroListBox(this.Controls, mainformDrawing, listBoxStrings);

            // The default cue sheet name is written into the designer text box before it is passed
            // to ReplaceRetroTextBox.
            m_txtCueSheetName.Text = m_options.CueSheetName;
            RetroHelper.ReplaceRetroNumericUpDown(this.Controls, mainformDrawing);
            RetroHelper.ReplaceRetroCheckBox(this.Controls, mainformDrawing);
            RetroHelper.ReplaceRetroTextBox(this.Controls, mainformDrawing);

            // Finds the RetroSelector that has the same Name as the designer list box, subscribes
            // to its index changes and stops at the first match.
            foreach (Control item in this.Controls)
            {
                if (item is RetroSelector && item.Name == m_lbxObjCreated.Name)
                {
                    RetroSelector sel = item as RetroSelector;
                    sel.SelectIndexChanged += new RLBSelectIndexChanged(rlbObjCreated_SelectIndexChanged);
                    break;
                }
            }
		}

        #region Private Functions

        ///<summary>Finishes the opening project process</summary>
        private void AfterSelectingProject(string fileName)
        {
            // The folder is stored even if the file then fails validation, so the next dialog
            // opens in the same place.
            m_lastOpenProjectFolder = Path.GetDirectoryName(fileName);
            if (!ADX2Utils.IsValidProject(fileName))
            {
                // An invalid file only shows this warning and returns. The flags and ExportPath
                // stay as they were, so a project chosen earlier stays in effect.
                InScreenDialogBox message = new InScreenDialogBox(
                    InScreenDialogBox.MessageType.Warning,
                    RetroStrings.ADX2Export_NotADX2Proj,
                    RetroStrings.PopUpWindowTitle_Error,
                    InScreenDialogBox.SizeSate.Minimum);
                message.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, m_screenLocation, message.Size);
                // The dialog is modal and is disposed as soon as it closes.
                message.ShowDialog();
                message.Dispose();
                return;
            }

            this.ChangeProjectFile(fileName);
        }

        private void ChangeProjectFile(string fileName)
        {
            // ExportPath and the path text change only for a valid file. An invalid file clears
            // the valid-project flag instead.
            if (ADX2Utils.IsValidProject(fileName))
            {
                m_options.ExportPath = fileName;
                RetroHelper.SetRetroTextBoxText(this.Controls, m_txtProjectPath.Name, fileName);
                m_bHasValidProject = true;
            }
            else
                m_bHasValidProject = false;

            // A selected index of -1 leaves m_bHasCues unchanged. Any other index sets it the same
            // way as rlbObjCreated_SelectIndexChanged.
            if (RetroHelper.GetRetroListBoxSelectedIndex(this.Controls, m_lbxObjCreated.Name) != -1)
                m_bHasCues = RetroHelper.GetRetroListBoxSelectedIndex(this.Controls, m_lbxObjCreated.Name) == 0 ? false : true;

            this.UpdateControls();
        }

        private void UpdateControls()
        {
            // OK needs only a valid project. The cue controls below also need m_bHasCues.
            RetroHelper.RetroButtonIsActivating(this.Controls, m_btnOK.Name, m_bHasValidProject);

            RetroHelper.RetroListBoxIsActivating(this.Controls, m_lbxObjCreated.Name, m_bHasValidProject);
            RetroHelper.RetroListBoxIsActivating(this.Controls, m_lbxCueType.Name, m_bHasValidProject && m_bHasCues);
            RetroHelper.RetroListBoxIsActivating(this.Controls, m_lbxVoiceBehaviour.Name, m_bHasValidProject && m_bHasCues);

            RetroHelper.RetroRetroNumericUpDownIsActivating(this.Controls, m_nudVolume.Name, m_bHasValidProject && m_bHasCues);
            RetroHelper.RetroRetroNumericUpDownIsActivating(this.Controls, m_nudRndVolume.Name, m_bHasValidProject && m_bHasCues);
            RetroHelper.RetroRetroNumericUpDownIsActivating(this.Controls, m_nudPitch.Name, m_bHasValidProject && m_bHasCues);
            RetroHelper.RetroRetroNumericUpDownIsActivating(this.Controls, m_nudRndPitch.Name, m_bHasValidProject && m_bHasCues);
            RetroHelper.RetroTextBoxActivating(this.Controls, m_txtCueSheetName.Name, m_bHasValidProject && m_bHasCues);

            m_mainformDrawing.Invoke();
        }

        /// <summary>Fill controls with start values</summary>
        private void InitializeListBoxes()
        {
            // Object created
            foreach (var item in RetroStrings.ADX2Export_ObjCreatedItems)
                m_lbxObjCreated.Items.Add(item);
            // The enum value is used directly as the item index, so the enum order must match the
            // order of the strings array. For example, Organization value 0 selects the first
            // item. m_btnOK_Click casts the indexes back the same way.
            m_lbxObjCreated.SelectedIndex = (int)m_options.Organization;

            // Cue type
            foreach (var item in RetroStrings.ADX2Export_CueType)
                m_lbxCueType.Items.Add(item);
            m_lbxCueType.SelectedIndex = (int)m_options.TypeOfCue;

            // Voice behaviour
            foreach (var item in RetroStrings.ADX2Export_VoiceBehaviour)
                m_lbxVoiceBehaviour.Items.Add(item);
            m_lbxVoiceBehaviour.SelectedIndex = (int)m_options.CueVoiceBehaviour;
        }

        /// <summary>
        /// Replaces the designer fonts with fonts sized by RetroNumbers constants. Labels, the
        /// check box and the OK and Cancel buttons use RetroHelper.GetFont. The list boxes, text
        /// boxes, up-downs and the browse button use GetSystemDefaultFont.
        /// </summary>
        private void SetFont()
        {
            m_lblProjectPath.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_ProjectPathLabelFontSize);

            m_lblAssetsOrganization.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_AssetLabelFontSize);
            m_lblObjCreated.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_ObjCreatedLabelFontSize);
            m_lblCueSheetName.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_CueSheetNameLabelFontSize);
            m_lblCueType.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_CueTypeLabelFontSize);
            m_lblCueProperties.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_CuePropertyLabelFontSize);
            m_lblVoiceBehaviour.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_VoiceBehaviourLabelFontSize);
            m_lblVolume.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_VolPitLabelFontSize);
            m_lblRndVolume.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_VolPitLabelFontSize);
            m_lblPitch.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_VolPitLabelFontSize);
            m_lblRndPitch.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_VolPitLabelFontSize);
            m_lblPitchCents.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_CentsLabelFontSize);
            m_lblRndPitchCents.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_CentsLabelFontSize);
            m_cbRunTool.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_RetroCheckBoxFontSize);

            m_btnOK.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_ButtonFontSize);
            m_btnCnacel.Font = RetroHelper.GetFont(RetroNumbers.s_ExporterADX2_ButtonFontSize);

            m_txtProjectPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_ProjectPathTextBoxFontSize); m_btnProject.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_ProjectPathButtonFontSize);
            // The list boxes and up-downs get a second font in Tag, sized by the matching
            // ...ButtonFontSize constant.
            m_lbxObjCreated.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_ObjCreatedRetroSelectorLabelFontSize); m_lbxObjCreated.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_ObjCreatedRetroSelectorButtonFontSize);
            m_txtCueSheetName.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_CueSheetNameTextBoxFontSize); 
            m_lbxCueType.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_CueTypeRetroSelectorLabelFontSize); m_lbxCueType.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_CueTypeRetroSelectorButtonFontSize);
            m_lbxVoiceBehaviour.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VoiceBehaviourRetroSelectorLabelFontSize); m_lbxVoiceBehaviour.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VoiceBehaviourRetroSelectorButtonFontSize);
            m_nudVolume.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDTextFontSize); m_nudVolume.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDButtonFontSize);
            m_nudRndVolume.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDTextFontSize); m_nudRndVolume.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDButtonFontSize);
            m_nudPitch.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDTextFontSize); m_nudPitch.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDButtonFontSize);
            m_nudRndPitch.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDTextFontSize); m_nudRndPitch.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_ExporterADX2_VolPitNUDButtonFontSize);
        }

        private void ResetButtonSize()
        {
            // Makes a square button 5 pixels taller than the text box. For example, a height of 13
            // gives an 18 by 18 button.
            int size = m_txtProjectPath.Height + 5;
            m_btnProject.Size = new Size(size, size);
        }

        #endregion

        #region Control Events

        private void m_btnProject_Click(object sender, EventArgs e)
        {
            string fileName = "";
            // A non-empty folder means a file was chosen before. Only the starting folder differs
            // between the two branches.
            if(m_lastOpenProjectFolder != string.Empty)
            {
                if (RetroHelper.ShowOpenFileDialog(
                RetroStrings.ADX2Export_OFD_Title,
                RetroStrings.ADX2Export_OFD_Filter,
                RetroStrings.ADX2Export_OFD_DefaulExt,
                m_lastOpenProjectFolder,
                out fileName))
                    AfterSelectingProject(fileName);
            }
            else
            {
                if (RetroHelper.ShowOpenFileDialog(
                RetroStrings.ADX2Export_OFD_Title,
                RetroStrings.ADX2Export_OFD_Filter,
                RetroStrings.ADX2Export_OFD_DefaulExt,
                Environment.SpecialFolder.Personal,
                out fileName))
                    AfterSelectingProject(fileName);
            }
        }

        private void m_txtCueSheetName_TextChanged(object sender, EventArgs e)
        {
            // Redraws the main form on every text change.
            m_mainformDrawing.Invoke();
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Only an active RetroButton sender leads to any action. Any other sender, or an
            // inactive button, does nothing.
            RetroButton rbtn = sender as RetroButton;
            if (rbtn != null && rbtn.IsActive)
            {
                // The designer limits volume and random volume to 0 to 1 in steps of 0.01. Pitch
                // and random pitch run from -1200 to 1200 cents, which fits in a short. For
                // example, 300 becomes (short)300.
                m_options.CueVolume = (float)RetroHelper.GetRetroNumeriUpDownValue(this.Controls, m_nudVolume.Name);
                m_options.CuePitch = (short)RetroHelper.GetRetroNumeriUpDownValue(this.Controls, m_nudPitch.Name);
                m_options.CueVolumeRandomRange = (float)RetroHelper.GetRetroNumeriUpDownValue(this.Controls, m_nudRndVolume.Name);
                m_options.CuePitchRandomRange = (short)RetroHelper.GetRetroNumeriUpDownValue(this.Controls, m_nudRndPitch.Name);
                m_options.RunEditorAfterExport = RetroHelper.CheckRetroCheckBoxSelected(this.Controls, m_cbRunTool.Name);
                m_options.CueSheetName = RetroHelper.GetRetroTextBoxText(this.Controls, m_txtCueSheetName.Name);
                m_options.TypeOfCue = (ADX2Options.CueType)RetroHelper.GetRetroListBoxSelectedIndex(this.Controls, m_lbxCueType.Name);
                m_options.Organization = (ADX2Options.CueOrganization)RetroHelper.GetRetroListBoxSelectedIndex(this.Controls, m_lbxObjCreated.Name);
                m_options.CueVoiceBehaviour = (ADX2Options.VoiceBehaviour)RetroHelper.GetRetroListBoxSelectedIndex(this.Controls, m_lbxVoiceBehaviour.Name);

                // Assigned only after every field of m_options has been filled from the controls.
                s_lastOptions = m_options;

                // The null check skips raising the event when nobody has subscribed.
                if (OKButtonEvent != null)
                    OKButtonEvent(DialogResult.OK, m_options);
            }
        }

        private void m_btnCnacel_Click(object sender, EventArgs e)
        {
            if (CancelButtonEvent != null)
                CancelButtonEvent(DialogResult.Cancel, null);
        }

        private void rlbObjCreated_SelectIndexChanged(int selectedIndex)
        {
            // A selected index of -1 leaves the flag as it was. For example, index 0 gives false
            // and index 2 gives true. UpdateControls runs in every case.
            if (selectedIndex != -1)
                m_bHasCues = selectedIndex == 0 ? false : true;

            this.UpdateControls();
        }

        #endregion

        #region Mouse Events

        private void ExporterADX2_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves focus onto the heading label. It redraws only when focus actually moves, not
            // on every mouse movement.
            if (!m_lblAssetsOrganization.Focused)
            {
                m_lblAssetsOrganization.Focus();
                m_mainformDrawing.Invoke();
            }
        }

        #endregion
	}
}

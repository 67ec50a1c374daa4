/*
 * Lets the user pick a GameMaker project file and export settings, then reports them to the host
 * through the OK and Cancel events. The constructor styles the designer controls, fills the list
 * boxes, merges the four radio buttons into one RetroRadioButton, and hands the other controls to
 * the RetroHelper Replace* calls. After that, every read and update goes through RetroHelper
 * lookups keyed by the designer control's Name. Browsing checks the chosen file and sets
 * m_bHasValidProject, and UpdateControls enables or disables the inputs from that flag. OK copies
 * the selections into m_options and raises OKButtonEvetn with it, while Cancel raises
 * CancelButtonEvent with null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Retro.CustomControl.Exporters
{
    public partial class ExporterGameMaker : UserControl
    {
        /// <summary>
        /// Empty until a project file has been chosen; once set, the open dialog starts in this
        /// folder. It is updated even when the chosen file turns out not to be a valid project.
        /// </summary>
        private string m_lastOpenProjectFolder = String.Empty;
        private Helper.RetroHelper.MainFormDrawing m_mainformDrawing;
        /// <summary>
        /// The defaults of this new instance seed the list box selections in InitializeListBox,
        /// which runs in the constructor. Assigning Options afterwards does not change what the
        /// list boxes show.
        /// </summary>
        private tsugiAudioExporter.GameMakerOptions m_options = new tsugiAudioExporter.GameMakerOptions();
        /// <summary>
        /// Stays false until a file passes GameMakerUtils.IsValidProject. UpdateControls uses it to
        /// enable the OK button, the radio group and the four list boxes.
        /// </summary>
        private bool m_bHasValidProject;
        /// <summary>
        /// Given to the combined RetroRadioButton, and matched against control Names in
        /// m_btnOK_Click to find that control again.
        /// </summary>
        private readonly string m_radioButtonGroupName = "AttributeRadioButtons";
        /// <summary>
        /// Used together with Program.FormLocation to place the invalid-project warning dialog.
        /// </summary>
        private Point m_screenLocation;

        public event Screens.ChildExporterButtonEventHandler OKButtonEvetn;
        public event Screens.ChildExporterButtonEventHandler CancelButtonEvent;

        /// <summary>
        /// Returns the same object that m_btnOK_Click fills in and passes to OKButtonEvetn.
        /// </summary>
        public tsugiAudioExporter.GameMakerOptions Options
        {
            get { return m_options; }
            set { m_options = value; }
        }

        public ExporterGameMaker(Helper.RetroHelper.MainFormDrawing mainformDrawing, Point screenLocation)
        {
            InitializeComponent();

            // Replaces the Black background set by the designer code.
            this.BackColor = Color.Transparent;

            m_mainformDrawing = mainformDrawing;
            m_screenLocation = screenLocation;

            // Fonts are assigned before any Replace* call, and each list box's Tag also receives a
            // second font here.
            SetFont();

            // Makes the browse button a square 5 pixels taller than the text box. For example, a
            // text box height of 14 gives a 19 x 19 button.
            m_btnProjectPath.Size = new Size(m_txtProjectPath.Height + 5, m_txtProjectPath.Height + 5);

            // Handlers are keyed by designer control Name, so each name must stay unique among
            // this control's children.
            Dictionary<String, EventHandler> buttonEventHandlers = new Dictionary<String, EventHandler>();
            buttonEventHandlers.Add(m_btnProjectPath.Name, new EventHandler(m_btnProject_Click));
            buttonEventHandlers.Add(m_btnOK.Name, new EventHandler(m_btnOK_Click));
            buttonEventHandlers.Add(m_btnCnacel.Name, new EventHandler(m_btnCnacel_Click));
            Helper.RetroHelper.ReplaceRetroButton(this.Controls, m_mainformDrawing, buttonEventHandlers);

            // Radio buttons are gathered first and removed in a separate loop, so Controls is not
            // modified while it is being enumerated.
            List<RadioButton> radioButtonList = new List<RadioButton>();
            foreach (Control control in this.Controls)
            {
                RadioButton radioButton = control as RadioButton;
                if (radioButton != null)
                {
                    radioButtonList.Add(radioButton);
                }
            }
            foreach (RadioButton radioButton in radioButtonList)
            {
                this.Controls.Remove(radioButton);
            }

            // All four attribute radio buttons end up in one RetroRadioButton carrying the group
            // name.
            RetroRadioButton totalRadioButton = new RetroRadioButton(m_mainformDrawing, radioButtonList, m_radioButtonGroupName, false);
            this.Controls.Add(totalRadioButton);

            Helper.RetroHelper.ReplaceRetroCheckBox(this.Controls, m_mainformDrawing);

            // Fills the designer list boxes and sets their selections before ReplaceRetroListBox
            // runs.
            InitializeListBox();

            Dictionary<String, String[]> itemsOfRetroListBox = new Dictionary<string, string[]>();
            // Item strings come from the same Supported* arrays, so the text read back in
            // m_btnOK_Click parses as uint.
            itemsOfRetroListBox.Add(m_lbxBitDepth.Name, ConvertionToStringArray(tsugiAudioExporter.GameMakerOptions.SupportedBitDepths));
            itemsOfRetroListBox.Add(m_lbxBitRate.Name, ConvertionToStringArray(tsugiAudioExporter.GameMakerOptions.SupportedBitRates));
            itemsOfRetroListBox.Add(m_lbxSampleRate.Name, ConvertionToStringArray(tsugiAudioExporter.GameMakerOptions.SupportedSampleRates));
            // Type items are the enum names, which Enum.GetNames returns in underlying-value
            // order. The index-to-enum casts at selection and on OK rely on the values running 0,
            // 1, 2 and so on.
            itemsOfRetroListBox.Add(m_lbxType.Name, Enum.GetNames(typeof(tsugiAudioExporter.GameMakerOptions.PositioningTypes)));
            Helper.RetroHelper.ReplaceRetroListBox(this.Controls, m_mainformDrawing, itemsOfRetroListBox);

            Helper.RetroHelper.ReplaceRetroTextBox(this.Controls, m_mainformDrawing);
        }

        private void InitializeListBox()
        {
            foreach (uint bitRate in tsugiAudioExporter.GameMakerOptions.SupportedBitRates)
            {
                m_lbxBitRate.Items.Add(bitRate);
            }
            m_lbxBitRate.SelectedItem = m_options.BitRate;

            foreach (uint bitDepth in tsugiAudioExporter.GameMakerOptions.SupportedBitDepths)
            {
                m_lbxBitDepth.Items.Add(bitDepth);
            }
            m_lbxBitDepth.SelectedItem = m_options.BitDepth;

            foreach (uint sampleRate in tsugiAudioExporter.GameMakerOptions.SupportedSampleRates)
            {
                m_lbxSampleRate.Items.Add(sampleRate);
            }
            m_lbxSampleRate.SelectedItem = m_options.SampleRate;

            foreach (String positioningType in Enum.GetNames(typeof(tsugiAudioExporter.GameMakerOptions.PositioningTypes)))
            {
                m_lbxType.Items.Add(positioningType);
            }
            m_lbxType.SelectedIndex = (int)m_options.PositionType;
        }

        /// <summary>
        /// Calls ToString on each element in array order, so {8, 16} becomes {"8", "16"}. An empty
        /// array gives an empty result.
        /// </summary>
        private String[] ConvertionToStringArray(Array array)
        {
            List<String> stringList = new List<String>();

            foreach (var element in array)
            {
                stringList.Add(element.ToString());
            }

            return stringList.ToArray();
        }

        /// <summary>
        /// Always remembers the file's folder. An invalid file shows a modal warning and returns
        /// early, so the flag and the export path keep whatever an earlier valid selection set.
        /// </summary>
        private void AfterSelectingProject(String fileName)
        {
            m_lastOpenProjectFolder = Path.GetDirectoryName(fileName);

            if (!tsugiAudioExporter.GameMakerUtils.IsValidProject(fileName))
            {
                Forms.InScreenDialogBox notSupportProject = new Forms.InScreenDialogBox(
                        Forms.InScreenDialogBox.MessageType.Warning,
                        GUI.RetroStrings.GameMakerExport_NotGameMakerProj,
                        GUI.RetroStrings.PopUpWindowTitle_Error,
                        Forms.InScreenDialogBox.SizeSate.Minimum);
                notSupportProject.Location = Helper.RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, m_screenLocation, notSupportProject.Size);

                notSupportProject.ShowDialog();
                // A form shown with ShowDialog is hidden, not disposed, when closed, so it is
                // disposed here explicitly.
                notSupportProject.Dispose();
                return;
            }

            ChangeProjectFile(fileName);
        }

        /// <summary>
        /// Rechecks validity. On success it stores the path in the options and writes it into the
        /// retro text box, which is found through the designer text box's Name.
        /// </summary>
        private void ChangeProjectFile(String fileName)
        {
            if (tsugiAudioExporter.GameMakerUtils.IsValidProject(fileName))
            {
                m_options.ExportPath = fileName;
                Helper.RetroHelper.SetRetroTextBoxText(this.Controls, m_txtProjectPath.Name, fileName);
                m_bHasValidProject = true;
            }
            else
            {
                m_bHasValidProject = false;
            }
        }

        /// <summary>
        /// Enables or disables the OK button, every RetroRadioButton child and the four retro list
        /// boxes according to m_bHasValidProject, then invokes the drawing delegate.
        /// </summary>
        private void UpdateControls()
        {
            Helper.RetroHelper.RetroButtonIsActivating(this.Controls, m_btnOK.Name, m_bHasValidProject);

            foreach (Control control in this.Controls)
            {
                RetroRadioButton radioButton = control as RetroRadioButton;
                if (radioButton != null)
                {
                    radioButton.IsActive = m_bHasValidProject;
                }
            }

            Helper.RetroHelper.RetroListBoxIsActivating(this.Controls, m_lbxBitDepth.Name, m_bHasValidProject);
            Helper.RetroHelper.RetroListBoxIsActivating(this.Controls, m_lbxBitRate.Name, m_bHasValidProject);
            Helper.RetroHelper.RetroListBoxIsActivating(this.Controls, m_lbxSampleRate.Name, m_bHasValidProject);
            Helper.RetroHelper.RetroListBoxIsActivating(this.Controls, m_lbxType.Name, m_bHasValidProject);

            m_mainformDrawing.Invoke();
        }

        /// <summary>
        /// Replaces the designer fonts with sizes from RetroNumbers. Labels, radio buttons, the
        /// check box and the OK/Cancel buttons use GetFont; the path text box, the browse button
        /// and the list boxes use GetSystemDefaultFont.
        /// </summary>
        private void SetFont()
        {
            m_lblProjectPath.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_ProjectPathLabelFontSize);
            m_lblAttributes.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_AttributesTitleLabelFontSize);
            m_radioUncompNs.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_RadioButtonLabelFontSize);
            m_radioUncompLoadNs.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_RadioButtonLabelFontSize);
            m_radioCompNs.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_RadioButtonLabelFontSize);
            m_radioCompStremed.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_RadioButtonLabelFontSize);
            m_lblTargetOptions.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsTtileLabelFontSize);
            m_lblSampleRate.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsChildLabalFontSize);
            m_lblHz.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsUnitsLabelFontSize);
            m_lblBitRate.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsChildLabalFontSize);
            m_lblKbps.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsUnitsLabelFontSize);
            m_lblBitDepth.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsChildLabalFontSize);
            m_lblType.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsChildLabalFontSize);
            m_cbRunTool.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_CheckBoxFontSize);
            m_btnOK.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_ButtonFontSize);
            m_btnCnacel.Font = Helper.RetroHelper.GetFont(Helper.RetroNumbers.s_ExporterGameMaker_ButtonFontSize);
            m_txtProjectPath.Font = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_ProjectPathTextFontSize);
            m_btnProjectPath.Font = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_ProjectPathButtonFontSize);
            m_lbxSampleRate.Font = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorLabelFontSize);
            // Tag carries a second font, sized from the selector button setting, while Font is
            // sized from the selector label setting.
            m_lbxSampleRate.Tag = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorButtonFontSize);
            m_lbxBitRate.Font = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorLabelFontSize);
            m_lbxBitRate.Tag = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorButtonFontSize);
            m_lbxBitDepth.Font = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorLabelFontSize);
            m_lbxBitDepth.Tag = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorButtonFontSize);
            m_lbxType.Font = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorLabelFontSize);
            m_lbxType.Tag = Helper.RetroHelper.GetSystemDefaultFont(Helper.RetroNumbers.s_ExporterGameMaker_TargetOptionsRetroSelectorButtonFontSize);
        }

        /// <summary>
        /// Opens the file dialog in the last project folder, or in the Personal special folder
        /// before any selection. UpdateControls runs even when the dialog is cancelled.
        /// </summary>
        private void m_btnProject_Click(object sender, EventArgs e)
        {
            String selectedFileName = String.Empty;

            if (m_lastOpenProjectFolder != String.Empty)
            {
                if (Helper.RetroHelper.ShowOpenFileDialog(
                        GUI.RetroStrings.GameMakerExport_OFD_Title,
                        GUI.RetroStrings.GameMakerExport_OFD_Filter,
                        GUI.RetroStrings.GameMakerExport_OFD_DefaultExt,
                        m_lastOpenProjectFolder,
                        out selectedFileName))
                {
                    AfterSelectingProject(selectedFileName);
                }
            }
            else
            {
                if (Helper.RetroHelper.ShowOpenFileDialog(
                        GUI.RetroStrings.GameMakerExport_OFD_Title,
                        GUI.RetroStrings.GameMakerExport_OFD_Filter,
                        GUI.RetroStrings.GameMakerExport_OFD_DefaultExt,
                        Environment.SpecialFolder.Personal,
                        out selectedFileName))
                {
                    AfterSelectingProject(selectedFileName);
                }
            }

            UpdateControls();
        }

        /// <summary>
        /// Maps the checked radio button's designer Name to a CompressionMode. If no name matches,
        /// Compression keeps its previous value.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.Controls)
            {
                RetroRadioButton radioButton = control as RetroRadioButton;
                if (radioButton != null && radioButton.Name == m_radioButtonGroupName)
                {
                    if (radioButton.CheckedButtonName == m_radioUncompNs.Name)
                    {
                        m_options.Compression = tsugiAudioExporter.GameMakerOptions.CompressionMode.Uncompressed_notstreamed;
                    }
                    else if (radioButton.CheckedButtonName == m_radioUncompLoadNs.Name)
                    {
                        m_options.Compression = tsugiAudioExporter.GameMakerOptions.CompressionMode.Uncompressed_onload_notstreamed;
                    }
                    else if (radioButton.CheckedButtonName == m_radioCompNs.Name)
                    {
                        m_options.Compression = tsugiAudioExporter.GameMakerOptions.CompressionMode.Compressed_notstreamed;
                    }
                    else if (radioButton.CheckedButtonName == m_radioCompStremed.Name)
                    {
                        m_options.Compression = tsugiAudioExporter.GameMakerOptions.CompressionMode.Compressed_streamed;
                    }
                }
            }

            // The selected item text is a value produced by ConvertionToStringArray, so it parses
            // back to the same uint.
            m_options.SampleRate = uint.Parse(Helper.RetroHelper.GetRetroListBoxSelectedItem(this.Controls, m_lbxSampleRate.Name));
            m_options.BitRate = uint.Parse(Helper.RetroHelper.GetRetroListBoxSelectedItem(this.Controls, m_lbxBitRate.Name));
            m_options.BitDepth = uint.Parse(Helper.RetroHelper.GetRetroListBoxSelectedItem(this.Controls, m_lbxBitDepth.Name));
            // Casts the selected index straight to the enum, the reverse of the SelectedIndex
            // assignment in InitializeListBox.
            m_options.PositionType = (tsugiAudioExporter.GameMakerOptions.PositioningTypes)Helper.RetroHelper.GetRetroListBoxSelectedIndex(this.Controls, m_lbxType.Name);
            m_options.RunEditorAfterExport = Helper.RetroHelper.CheckRetroCheckBoxSelected(this.Controls, m_cbRunTool.Name);

            // The event is raised only when there are subscribers.
            if (OKButtonEvetn != null)
            {
                OKButtonEvetn(DialogResult.OK, m_options);
            }
        }

        private void m_btnCnacel_Click(object sender, EventArgs e)
        {
            if (CancelButtonEvent != null)
            {
                // Cancel passes null instead of the options object.
                CancelButtonEvent(DialogResult.Cancel, null);
            }
        }

        /// <summary>
        /// On mouse movement over the control, moves focus to the project path label if it does not
        /// already have it, then invokes the drawing delegate.
        /// </summary>
        private void ExporterGameMaker_MouseMove(object sender, MouseEventArgs e)
        {
            if(!m_lblProjectPath.Focused)
            {
                m_lblProjectPath.Focus();
                m_mainformDrawing.Invoke();
            }
        }
    }
}

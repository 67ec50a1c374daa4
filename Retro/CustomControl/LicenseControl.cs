using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Retro.Forms;
using Retro.GUI;
using Retro.Helper;

namespace Retro.CustomControl
{
    /// <summary>
    /// The licence key entry that Licensing.ObtainLicense hosts in an InScreenDialogBox without
    /// buttons of its own. OK closes that dialog with DialogResult.OK once a key is entered, and
    /// Cancel closes it with DialogResult.Cancel.
    /// </summary>
    public partial class LicenseControl : UserControl
    {
        #region Variable Declarations

        /// <summary>
        /// Redraws this control. Its dialog is an ordinary window, not drawn by the main form.
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;

        #endregion

        #region Properties

        /// <summary>
        /// The key as entered, without surrounding spaces.
        /// </summary>
        public string LicenseKey
        {
            get { return RetroHelper.GetRetroTextBoxText(this.Controls, m_txtLicenseKey.Name).Trim(); }
            set { RetroHelper.SetRetroTextBoxText(this.Controls, m_txtLicenseKey.Name, value); }
        }

        #endregion

        public LicenseControl()
        {
            InitializeComponent();

            m_mainformDrawing = new RetroHelper.MainFormDrawing(Redraw);

            SetFont();

            Dictionary<string, EventHandler> eventHandlers = new Dictionary<string, EventHandler>();
            eventHandlers.Add(m_btnOK.Name, new EventHandler(m_btnOK_Click));
            eventHandlers.Add(m_btnCancel.Name, new EventHandler(m_btnCancel_Click));
            RetroHelper.ReplaceRetroButton(this.Controls, m_mainformDrawing, eventHandlers);

            RetroHelper.ReplaceRetroTextBox(this.Controls, m_mainformDrawing);
        }

        #region Private Functions

        private void SetFont()
        {
            m_lblLicenseKey.Font = RetroHelper.GetFont(9f);
            m_btnOK.Font = RetroHelper.GetFont(9f);
            m_btnCancel.Font = RetroHelper.GetFont(9f);
            m_txtLicenseKey.Font = RetroHelper.GetSystemDefaultFont(12f);
        }

        private void Redraw()
        {
            Invalidate(true);
        }

        /// <summary>
        /// Closes the hosting dialog with the given result. Without a dialog, nothing happens.
        /// </summary>
        private void CloseDialog(DialogResult result)
        {
            Form dialog = FindForm();
            if (dialog != null)
            {
                dialog.DialogResult = result;
            }
        }

        #endregion

        #region Control Events

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // An empty key keeps the dialog open, so the user can enter one or cancel.
            if (LicenseKey == "")
            {
                InScreenDialogBox message = new InScreenDialogBox(
                    InScreenDialogBox.MessageType.Confirm,
                    RetroStrings.LicenseControl_ErrorMessage,
                    RetroStrings.LicenseControl_ErrorCaption,
                    InScreenDialogBox.SizeSate.Minimum);
                message.Location = RetroHelper.GetInScreenMessageBoxLocation(Program.FormLocation, MainForm.S_ScreenLocation, message.Size);
                message.ShowDialog();
                return;
            }
            CloseDialog(DialogResult.OK);
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.Cancel);
        }

        #endregion
    }
}

/*
 * Edits the number of variations (1 to 10), two yes/no options and the chosen skin. The
 * constructor swaps the designer NumericUpDown for a RetroNumericUpDown built from its settings,
 * then calls RetroHelper.ReplaceRetroCheckBox and ReplaceRetroListBox. The public properties
 * therefore read and write through the retro controls found in Controls, not through the designer
 * fields. Each getter refreshes its backing field from the retro control before returning it, and
 * each setter stores the field and then pushes it out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Retro.Helper;
using Retro.GUI;
using Retro.Managing;

namespace Retro.CustomControl.Settings
{
    public partial class Setting3 : UserControl
    {
        RetroHelper.MainFormDrawing m_mainformDrawing;

        /// <summary>
        /// Backing fields for the public properties; because only the getters refresh them, they
        /// can lag behind the controls between calls.
        /// </summary>
        int m_numVariations;
        bool m_bAnimationEnable;
        bool m_bVariationsForGameExportOnly;

        public int NumVariations
        {
            get
            {
                // This reads from the RetroNumericUpDown, not from m_nudNumberOfVariations, which
                // the constructor removes from Controls.
                m_numVariations = this.GetNumVariationFromRetroNumericUpDown();
                return m_numVariations;
            }
            set
            {
                m_numVariations = value;
                this.SetNumVariationToRetroNumericUpDown();
            }
        }

        public bool IsAnimationEnable
        {
            get
            {
                m_bAnimationEnable = this.GetRetroCheckBoxIsSelectedFlag(m_cbEnableAnime.Name);
                return m_bAnimationEnable;
            }
            set
            {
                m_bAnimationEnable = value;
                this.SetRetroCheckBoxIsSelectedFlag(m_cbEnableAnime.Name, m_bAnimationEnable);
            }
        }

        public bool IsVariationsForGameExportOnly
        {
            get
            {
                m_bVariationsForGameExportOnly = this.GetRetroCheckBoxIsSelectedFlag(m_cbGameExportOnly.Name);
                return m_bVariationsForGameExportOnly;
            }
            set
            {
                m_bVariationsForGameExportOnly = value;
                this.SetRetroCheckBoxIsSelectedFlag(m_cbGameExportOnly.Name,
                    m_bVariationsForGameExportOnly);
            }
        }

        public string SkinName
        {
            get
            {
                return RetroHelper.GetRetroListBoxSelectedItem(this.Controls, m_lbxSkins.Name);
            }
            set
            {
                // A name that is not in the skin list (the default "" too) keeps the current
                // choice, since the selector cannot show it.
                if (SkinManager.GetSkinNameList().Contains(value))
                    RetroHelper.SetRetroListBoxSelectedItem(this.Controls, m_lbxSkins.Name, value);
            }
        }

        public Setting3(RetroHelper.MainFormDrawing mainformDrawing)
        {
            InitializeComponent();

            m_mainformDrawing = mainformDrawing;

            m_lblNumberOfVariations.Font = RetroHelper.GetFont(RetroNumbers.s_Setting3_NOfVLabelFontSize);
            m_cbEnableAnime.Font = RetroHelper.GetFont(RetroNumbers.s_Setting3_RetroCheckBoxFontSize);
            m_cbGameExportOnly.Font = RetroHelper.GetFont(RetroNumbers.s_Setting3_RetroCheckBoxFontSize);
            m_lblSkin.Font = RetroHelper.GetFont(RetroNumbers.s_Setting3_SkinLabelFontSize);

            m_nudNumberOfVariations.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting3_NOfVRetroNUDTextFontSize);
            m_lbxSkins.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting3_SkinRetroListBoxTextFontSize);
            // Tag carries a second font, sized by the list-box button constant, alongside the text
            // font on the same control.
            m_lbxSkins.Tag = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting3_SkinRetroListBoxButtonFontSize);

            /* Replace NumericUpDown to RetroNumericUpDown */
            NumericUpDown originalNumericUpDown = null;
            // The designer adds exactly one NumericUpDown, so the loop finds it. If several were
            // present the last would win; with none, the constructor call below would throw on
            // null.
            foreach (Object control in this.Controls)
            {
                if (control is NumericUpDown)
                {
                    originalNumericUpDown = (NumericUpDown)control;
                }
            }

            // The replacement copies Size, Font, Maximum (10), Minimum (1) and Increment from the
            // designer control and takes a separate font for its buttons.
            RetroNumericUpDown retroNumericUpDown = new RetroNumericUpDown(
                m_mainformDrawing,
                originalNumericUpDown.Size,
                originalNumericUpDown.Font,
                RetroHelper.GetFont(RetroNumbers.s_Setting3_NOfVRetroNUDButtonFontSize),
                originalNumericUpDown.Maximum,
                originalNumericUpDown.Minimum,
                originalNumericUpDown.Increment,
                true);

            retroNumericUpDown.Location = originalNumericUpDown.Location;
            retroNumericUpDown.Value = m_numVariations;
            retroNumericUpDown.TabIndex = originalNumericUpDown.TabIndex;

            // After this swap, m_nudNumberOfVariations still refers to the removed control, so the
            // value must be reached through the helper methods below.
            this.Controls.Remove(originalNumericUpDown);
            this.Controls.Add(retroNumericUpDown);

            /* CheckBox */
            m_cbEnableAnime.Checked = m_bAnimationEnable;
            // Both fields are still false because no setter has run yet, so the check boxes are
            // unchecked when passed to ReplaceRetroCheckBox.
            m_cbGameExportOnly.Checked = m_bVariationsForGameExportOnly;
            RetroHelper.ReplaceRetroCheckBox(this.Controls, m_mainformDrawing);

            /* ListBox */
            RetroHelper.ReplaceRetroListBox(this.Controls, m_mainformDrawing, InitializeListBoxes());
        }

        // NumericUpDown
        private void SetNumVariationToRetroNumericUpDown()
        {
            foreach (Object control in this.Controls)
            {
                RetroNumericUpDown retroNumericUpDown = control as RetroNumericUpDown;
                if (retroNumericUpDown != null)
                {
                    // Every RetroNumericUpDown in Controls receives the value; the constructor
                    // adds only one.
                    retroNumericUpDown.Value = m_numVariations;
                }
            }
        }

        private int GetNumVariationFromRetroNumericUpDown()
        {
            // Stays 0 when no RetroNumericUpDown is present, which is below the control's Minimum
            // of 1.
            int value = 0;

            foreach (Object control in this.Controls)
            {
                RetroNumericUpDown retroNumericUpDown = control as RetroNumericUpDown;
                if (retroNumericUpDown != null)
                {
                    value = (int)retroNumericUpDown.Value;
                }
            }

            return value;
        }

        // ChechBox
        private void SetRetroCheckBoxIsSelectedFlag(string name, bool isSelected)
        {
            foreach (Object control in this.Controls)
            {
                RetroCheckBox retroCheckBox = control as RetroCheckBox;
                // Name.Contains is a substring match, so any retro check box whose Name includes
                // the given name is set. m_cbEnableAnime and m_cbGameExportOnly do not contain
                // each other.
                if (retroCheckBox != null && retroCheckBox.Name.Contains(name))
                {
                    retroCheckBox.IsSelected = isSelected;
                }
            }
        }

        private bool GetRetroCheckBoxIsSelectedFlag(string name)
        {
            // Stays false when no check box matches; with several matches, the last one in
            // Controls decides.
            bool isSelected = false;

            foreach (Object control in this.Controls)
            {
                RetroCheckBox retroCheckBox = control as RetroCheckBox;
                if (retroCheckBox != null && retroCheckBox.Name.Contains(name))
                {
                    isSelected = retroCheckBox.IsSelected;
                }
            }

            return isSelected;
        }

        // ListBox
        private Dictionary<string, string[]> InitializeListBoxes()
        {
            Dictionary<string, string[]> dic = new Dictionary<string, string[]>();

            // The plain list box is filled and given Program.Settings.SkinName as its selection
            // before the constructor passes it to ReplaceRetroListBox.
            foreach (string name in SkinManager.GetSkinNameList())
            {
                m_lbxSkins.Items.Add(name);
            }

            m_lbxSkins.SelectedItem = Program.Settings.SkinName;

            // The key is the list box's Name, the same key SkinName uses to read and set the retro
            // selection. The item array comes from a second GetSkinNameList call.
            dic.Add(m_lbxSkins.Name, SkinManager.GetSkinNameList().ToArray());

            return dic;
        }

        private void Setting3_Load(object sender, EventArgs e)
        {
            m_mainformDrawing.Invoke();
        }

        private void Setting3_MouseMove(object sender, MouseEventArgs e)
        {
            // The focus check limits the delegate call to moves where the label is not already
            // focused.
            if (!m_lblNumberOfVariations.Focused)
            {
                m_lblNumberOfVariations.Focus();
                m_mainformDrawing.Invoke();
            }
        }
    }
}

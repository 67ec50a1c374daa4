/*
 * Click handlers for the "+" and "-" buttons: each steps the value by the increment, clamps it to
 * the maximum or minimum, refreshes the label and repaints, and does nothing while inactive.
 */
using System;
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.CustomControl
{
    public partial class RetroNumericUpDown : UserControl
    {
        private void upButton_Click(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                m_currentNumber += m_increment;
                // For example, with a maximum of 10 and an increment of 3, a value of 9 becomes 12
                // and is clamped to 10.
                if (m_currentNumber >= m_maximum)
                    m_currentNumber = m_maximum;
                UpdateLabelText();
                m_mainformDrawing.Invoke();
            }
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                m_currentNumber -= m_increment;
                if (m_currentNumber <= m_minimun)
                    m_currentNumber = m_minimun;
                UpdateLabelText();
                m_mainformDrawing.Invoke();
            }
        }
    }
}
